/*
 * Stores survey lists and their ordered points for the 170 survey type in two tables,
 * tbl_mast_survey_sdt170 and tbl_mast_survey_sdt170_nodes. Each method builds its SQL text with
 * String.Format and passes it either to the inherited ExecuteSQL/ExecuteReader helpers or to a
 * command taken from _Database. Every method first writes its statement into the shared _SQL
 * field, so that field only ever holds the most recently built text. Names written by the save and
 * update calls are uppercased with single quotes doubled, and id lists pass through ToIdList so
 * each entry is parsed as an integer. The simple save, update and delete calls turn any exception
 * into false, while reads, batch order updates and the transactional methods rethrow. The Entire*
 * methods chain a list write with SaveSurveyListItems or UpdateSurveyListItems on one transaction,
 * which is either opened here or supplied by the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
   

namespace UltraWave_Suite.SurveyList
{
    /// <summary>
    /// Interface class for accessing the Survey List tables
    /// </summary>
    public class SurveyList170DataAccess : SurverListDataAccess
    {

        /// <summary>
        /// Scratch text shared by every method: each one overwrites it with the statement it is
        /// about to run. Inside SaveEntireSurveyList and UpdateEntireSurveyList the nested item
        /// call overwrites it again, but only after the outer command has already taken the text as
        /// its CommandText, and strings are immutable, so that command is not affected.
        /// </summary>
        private string _SQL = string.Empty;


        /// <summary>
        /// Generates the script for creating the survey tables
        /// </summary>
        private string CreateList()
        {

            // The CASCADE drop also removes objects that depend on the list table, such as a
            // foreign key from an existing node table. That lets the list table be rebuilt while
            // the old node table still exists; the node table itself is dropped afterwards by
            // CreateListNode.
            string sqlText = "DROP TABLE IF EXISTS tbl_mast_survey_sdt170 CASCADE;\r\n" +
                  "DROP SEQUENCE IF EXISTS seq_sdt170lists;";
            
            // survey_id draws from seq_sdt170lists by default, so every insert in this class
            // leaves it out and reads it back when it is needed. fk_treenodeid deletes every
            // survey of a node when that node is deleted from tbl_mast_nodes. No insert here
            // writes uid or active, so uid stays null and active takes its default of true.
            sqlText = sqlText + "CREATE SEQUENCE seq_sdt170lists " +
                " INCREMENT 1 " +
                " MINVALUE 1 " +
                " MAXVALUE 9223372036854775807 " +
                " START 1 " +
                " CACHE 1;" +
                "ALTER TABLE seq_sdt170lists OWNER TO postgres;" +
                "CREATE TABLE tbl_mast_survey_sdt170 (" +
            "  survey_id integer NOT NULL DEFAULT nextval('seq_sdt170lists'::regclass)," +
            "  survey_name character varying(50) NOT NULL," +
            "  tree_id integer NOT NULL," +
                "survey_order integer NOT NULL, " +
                "uid uuid, " +
                "active boolean DEFAULT true, " +
            " " +
                "CONSTRAINT pk_sdt170lists PRIMARY KEY (survey_id), " +
                " " +
                "CONSTRAINT fk_treenodeid FOREIGN KEY (tree_id) REFERENCES tbl_mast_nodes (node_id) MATCH SIMPLE " +
                "ON UPDATE NO ACTION ON DELETE CASCADE" +
                ")" +
            "WITH (OIDS=FALSE);\r\n" +
                "ALTER TABLE tbl_mast_survey_sdt170 OWNER TO postgres;";
            return sqlText;
        }

        /// <summary>
        /// Generates the script for creating the survey node tables
        /// </summary>
        private string CreateListNode()
        {
            // This script runs after CreateList in the combined batch, so the old node table has
            // already lost its foreign key to the dropped list table; here it is dropped and
            // rebuilt against the new list table.
            string sqlText = "DROP TABLE IF EXISTS tbl_mast_survey_sdt170_nodes;\r\n" +
                "DROP SEQUENCE IF EXISTS seq_sdt170listnodes;";
            
            // fk_sdt170list cascades deletes from a survey to its points, so deleting a survey row
            // removes its points without a separate statement. Because the table references
            // tbl_mast_survey_sdt170, this script has to run after the one from CreateList.
            sqlText = sqlText + "CREATE SEQUENCE seq_sdt170listnodes " +
                " INCREMENT 1 " +
                " MINVALUE 1 " +
                " MAXVALUE 9223372036854775807 " +
                " START 1 " +
                " CACHE 1;" +
                "ALTER TABLE seq_sdt170listnodes OWNER TO postgres;" +
                "CREATE TABLE tbl_mast_survey_sdt170_nodes (" +
            "  point_id integer NOT NULL DEFAULT nextval('seq_sdt170listnodes'::regclass)," +
            "  survey_id integer NOT NULL," +
            "  point_name character varying(50) NOT NULL," +
            "  node_id integer NOT NULL," +
                "point_order integer NOT NULL, " +
                "uid uuid, " +
                "active boolean DEFAULT true, " +
            " " +
                "CONSTRAINT pk_sdt170listnodes PRIMARY KEY (point_id), " +
                " " +
                "CONSTRAINT fk_sdt170list FOREIGN KEY (survey_id) REFERENCES tbl_mast_survey_sdt170 (survey_id) MATCH SIMPLE " +
                "ON UPDATE NO ACTION ON DELETE CASCADE" +
                ")" +
            "WITH (OIDS=FALSE);\r\n" +
                "ALTER TABLE tbl_mast_survey_sdt170_nodes OWNER TO postgres;";
            return sqlText;
        }

        /// <summary>
        /// Converts a list of id strings into a comma separated list of integers safe to embed in SQL
        /// </summary>
        private static string ToIdList(IEnumerable<string> ids)
        {
            // Each id goes through Convert.ToInt32 and back to text, so only integer literals
            // reach the SQL: for example {"007", "42"} becomes "7,42". A non-numeric entry throws
            // FormatException before any query is built, a null entry becomes 0, and an empty
            // input yields an empty string.
            List<string> safeIds = new List<string>();
            foreach (string id in ids)
                safeIds.Add(Convert.ToInt32(id).ToString());
            return string.Join(",", safeIds.ToArray());
        }

        /// <summary>
        /// Lists the primary and foreign keys that CreateList and CreateListNode create, with the
        /// same constraint names and columns, in DAShared.CurrentSchema. If the DDL strings change,
        /// these entries have to change with them.
        /// </summary>
        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            return new List<TableConstraint>
            {
                new TableConstraint(DAShared.CurrentSchema, "tbl_mast_survey_sdt170", "pk_sdt170lists", TableConstraint.ConstraintType.PrimaryKey, "survey_id"),
                new TableConstraint(DAShared.CurrentSchema, "tbl_mast_survey_sdt170", "fk_treenodeid", "tree_id", "tbl_mast_nodes", "node_id"),

                new TableConstraint(DAShared.CurrentSchema, "tbl_mast_survey_sdt170_nodes", "pk_sdt170listnodes", TableConstraint.ConstraintType.PrimaryKey, "point_id"),
                new TableConstraint(DAShared.CurrentSchema, "tbl_mast_survey_sdt170_nodes", "fk_sdt170list", "survey_id", "tbl_mast_survey_sdt170", "survey_id"),
            };
        }

        /// <summary>
        /// Creates the server tables needed by the solution
        /// </summary>
        /// <returns>Returns true if the tables have been created, otherwise it returns false</returns>
        public override Boolean CreateDatabaseObjects()
        {

            try
            {
                // The list script comes first because the node table's foreign key references the
                // list table; both scripts go to the server as one batch.
                _SQL = CreateList() + CreateListNode();
                ExecuteSQL(_SQL);
                // This is the only return, so the method returns true on success and otherwise
                // leaves through the rethrow; callers never receive false from it.
                return true;
            }
            catch (Exception e)
            {
                throw e;            
            }
        }

        /// <summary>
        /// Gets the new data as database changes for version 2009.Sep1.
        /// </summary>
        /// <returns></returns>
        private string Validate_Survey_Names_2009Sept15()
        {
            // Brings existing point names in line with the uppercasing that every save and update
            // in this class applies to point_name; the statement touches every row of the node
            // table.
            try
            {
                //update to have uppercase names for any lists
                return "update tbl_mast_survey_sdt170_nodes set point_name=upper(point_name);";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        
        /// <summary>
        /// Updates the database to the new schema using the specified version.
        /// </summary>
        /// <param name="CurrentVersion">The database version to update the database against.</param>
        /// <returns>Returns true if the update succeeded, otherwise it returns false.</returns>
        public override Boolean VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            try
            {
                Boolean isUpdated = false;
                String sql = String.Empty;

                // Only the Validate_Survey_Names_2009Sept15 version has work to do here. For any
                // other version sql stays empty, nothing runs and false is returned.
                if (CurrentVersion == BLShared.UASVersions.Validate_Survey_Names_2009Sept15)
                    sql = Validate_Survey_Names_2009Sept15();

                if (sql != String.Empty)
                {
                    //Updated db to the new schema
                    AttachAndExecuteSQL(sql);
                    isUpdated = true;
                }
                
                return isUpdated;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #region Lists

        /// <summary>
        /// Saves a new survey record into the database
        /// </summary>
        /// <param name="CurrentList">survey list item details</param>
        /// <returns>Returns true if the record was saved, otherwise it returns false</returns>
        public override Boolean SaveSurveyList(SurveyList CurrentList)
        {
            //active is a functionality included in database schema but still not functioning by application
            _SQL = "Insert into tbl_mast_survey_sdt170 (survey_name, tree_id, survey_order) values ('{0}',{1},{2});";
            // The name is stored uppercase with each single quote doubled so it stays inside the
            // SQL literal; for example pump's a becomes 'PUMP''S A'. survey_id comes from the
            // sequence.
            _SQL = String.Format(_SQL, CurrentList.SurverListName.ToUpper().Replace("'", "''"),
                                        CurrentList.RootID,
                                        CurrentList.ListOrder);

            try
            {
                // Any database error, including a tree_id with no matching node, is reported as
                // false rather than thrown. The new id is not returned; SaveAndRetriveSurveyList
                // covers that case.
                ExecuteSQL(_SQL);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Updates a survey record in the database
        /// </summary>
        /// <param name="CurrentList">survey list item details</param>
        /// <returns>Returns true if the record was updated, otherwise it returns false</returns>
        public override Boolean UpdateSurveyList(SurveyList CurrentList)
        {
            _SQL = "Update tbl_mast_survey_sdt170 set survey_name='{0}',tree_id={1}, survey_order={2} where survey_id={3};";
            // Rewrites name, root and order of the row matching SurverListID. An id with no row
            // updates nothing and still returns true, because only an exception yields false.
            _SQL = String.Format(_SQL, CurrentList.SurverListName.ToUpper().Replace("'", "''"),
                                        CurrentList.RootID,
                                        CurrentList.ListOrder,
                                        CurrentList.SurverListID);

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
        /// Deletes a survey record in the database
        /// </summary>
        /// <param name="CurrentListID">survey id</param>
        /// <returns>Returns true if the record was updated, otherwise it returns false</returns>
        public override Boolean DeleteSurveyList(Int32 CurrentListID)
        {
            // The fk_sdt170list cascade also removes the survey's points, so no separate delete of
            // its items is needed.
            _SQL = "Delete from tbl_mast_survey_sdt170 where survey_id={0};";
            _SQL = String.Format(_SQL, CurrentListID);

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
        #endregion

        #region List Items

        /// <summary>
        /// Saves a new survey list item record into the database
        /// </summary>
        /// <param name="CurrentListItem">survey list item details</param>
        /// <returns>Returns true if the record was saved, otherwise it returns false</returns>
        public override Boolean SaveSurveyListItem(SurveyListItem CurrentListItem)
        {
            //active is a functionality included in database schema but still not functioning by application
            _SQL = "Insert into tbl_mast_survey_sdt170_nodes (survey_id,node_id,point_name,point_order) values({0},{1},'{2}',{3});";
            // The survey and node ids go in as numbers, and the point name is uppercased and
            // quote-doubled. No check is made for an existing survey and node pair;
            // SurveyListItemExsits can be called beforehand for that.
            _SQL = String.Format(_SQL, CurrentListItem.SureveyListID,
                                        CurrentListItem.TreeNodeID,
                                        CurrentListItem.TreeNodeName.ToUpper().Replace("'", "''"),
                                        CurrentListItem.ListItemOrder);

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
        /// Saves a new survey list item records into the database
        /// </summary>
        /// <param name="CurrentListItems">survey list item details</param>
        /// <returns>Returns true if the record was saved, otherwise it returns false</returns>
        public override Boolean SaveSurveyListItems(List<SurveyListItem> CurrentListItems)
        {
            //active is a functionality included in database schema but still not functioning by application
            _SQL = string.Empty;
            // Builds one batch holding one insert per item and runs it with a single ExecuteSQL
            // call, returning false if the batch fails. Each item uses its own SureveyListID,
            // unlike the transactional overload, which puts one list id on all of them.
            for (int i = 0; i < CurrentListItems.Count; i++)
            {
                _SQL += string.Format("Insert into tbl_mast_survey_sdt170_nodes (survey_id,node_id,point_name,point_order) values({0},{1},'{2}',{3});",
                                        CurrentListItems[i].SureveyListID,
                                        CurrentListItems[i].TreeNodeID,
                                        CurrentListItems[i].TreeNodeName.ToUpper().Replace("'", "''"),
                                        CurrentListItems[i].ListItemOrder);
            }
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
        /// Updates a survey list item record in the database
        /// </summary>
        /// <param name="CurrentListItem">survey list item details</param>
        /// <returns>Returns true if the record was updated, otherwise it returns false</returns>
        public override Boolean UpdateSurveyListItem(SurveyListItem CurrentListItem)
        {
            // Besides renaming and reordering a point, this can move it to another survey or node,
            // because survey_id and node_id are rewritten as well.
            _SQL = "Update tbl_mast_survey_sdt170_nodes set survey_id={0},node_id={1},point_name='{2}',point_order={3} where point_id={4};";
            _SQL = String.Format(_SQL, CurrentListItem.SureveyListID,
                                        CurrentListItem.TreeNodeID,
                                        CurrentListItem.TreeNodeName.ToUpper().Replace("'", "''"),
                                        CurrentListItem.ListItemOrder,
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
        /// Deletes a survey list item record in the database
        /// </summary>
        /// <param name="CurrentListItemID">survey list item id</param>
        /// <returns>Returns true if the record was updated, otherwise it returns false</returns>
        public override Boolean DeleteSurveyListItem(Int32 CurrentListItemID)
        {
            // The remaining points keep their point_order values, so the deletion leaves a gap;
            // UpdateSurveyListItemOrder can renumber them.
            _SQL = "Delete from tbl_mast_survey_sdt170_nodes where point_id={0};";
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
        #endregion

        /// <summary>
        /// Returns entire survey lists and items from the database 
        /// </summary>
        public override List<SurveyList> RetrieveEntireSurvey(Int32 CurrentRootID, bool usingNodeName170)
        {
            // Loads the survey in two phases: first all lists under the root, then one item query
            // per list that fills that list's SurveyListItems.
            List<SurveyList> sListData = new List<SurveyList>();
            IDataReader dr = null;

            _SQL = "Select survey_id, survey_name, tree_id,survey_order from tbl_mast_survey_sdt170 where tree_id={0} order by survey_order;";
            _SQL = String.Format(_SQL, CurrentRootID);

            try
            {

                // This reader is read to the end and closed in the finally block before the first
                // item query starts.
                dr = ExecuteReader(_SQL);

                while (dr.Read())
                {
                    SurveyList curList = new SurveyList();

                    curList.SurverListID = Convert.ToInt32(dr["survey_id"].ToString());
                    curList.SurverListName = dr["survey_name"].ToString();
                    curList.RootID = Convert.ToInt32(dr["tree_id"].ToString());
                    curList.ListOrder = Convert.ToInt32(dr["survey_order"].ToString());

                    sListData.Add(curList);    
                }                
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
    
            //For now might not be transactional
            #region Lists
            try
            {
                // Each pass opens its own reader and closes it at the end of the pass; the finally
                // block below closes the last reader if the loop ends in an exception.
                for (int i = 0; i < sListData.Count; i++)
                {
                    // On SQLite the node's active flag is not tested, so points of inactive nodes
                    // are included there; on other databases only points whose node is active come
                    // back. The inner join with tbl_mast_nodes drops any point whose node row is
                    // missing.
                    if (_Database.DbType == DAShared.DbTypes.SQLite)
                        _SQL = "Select point_id, survey_id, a.node_id,b.node_name_170,point_order from tbl_mast_survey_sdt170_nodes a, tbl_mast_nodes b where a.node_id=b.node_id and survey_id={0} order by point_order;";
                    else
                        _SQL = "Select point_id, survey_id, a.node_id,b.node_name_170,point_order from tbl_mast_survey_sdt170_nodes a, tbl_mast_nodes b where b.active=true and a.node_id=b.node_id and survey_id={0} order by point_order;";

                    _SQL = String.Format(_SQL, sListData[i].SurverListID);

                    // counter numbers one list's points from 1 in point_order sequence and
                    // restarts for every list. It counts only returned rows, so points filtered
                    // out by the query do not take a number.
                    int counter = 1;

                    dr = ExecuteReader(_SQL);

                    while (dr.Read())
                    {
                        SurveyListItem curItem = new SurveyListItem();

                        curItem.SurveyListItemID = Convert.ToInt32(dr["point_id"].ToString());
                        curItem.SureveyListID = Convert.ToInt32(dr["survey_id"].ToString());
                        curItem.TreeNodeID = Convert.ToInt32(dr["node_id"].ToString());
                        // The stored node_name_170 is used only when usingNodeName170 is set and
                        // the value is not empty; a database null also reads as empty through
                        // ToString. Otherwise the point is labeled by position, so the third row
                        // of a list with no names becomes POINT 3. The point's own point_name is
                        // not read.
                        if (usingNodeName170 && dr["node_name_170"].ToString() != string.Empty)
                            curItem.TreeNodeName = dr["node_name_170"].ToString();
                        else
                            curItem.TreeNodeName = "POINT " + counter.ToString();
                        
                        curItem.ListItemOrder = Convert.ToInt32(dr["point_order"].ToString());

                        sListData[i].SurveyListItems.Add(curItem);
                        counter++;
                    }

                    dr.Close();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
            #endregion
                        

            // The result is empty when the root has no lists, and a list whose query returns no
            // points gets nothing added to its SurveyListItems.
            return sListData;
        }

        /// <summary>
        /// Saves a new survey record into the database and returns the record corresponding to it
        /// </summary>
        /// <param name="CurrentList">survey list item details</param>
        /// <returns>Returns a Survey List Class upon success, otherwise it returns null</returns>
        public override SurveyList SaveAndRetriveSurveyList(SurveyList CurrentList)
        {
            SurveyList sList = null;
            IDataReader dr = null;
            int? InsertedID = null;

            _SQL = "Insert into tbl_mast_survey_sdt170 ( survey_name, tree_id,survey_order) values ('{0}',{1},{2});";
            _SQL = String.Format(_SQL, CurrentList.SurverListName.ToUpper().Replace("'", "''"),
                                        CurrentList.RootID,
                                        CurrentList.ListOrder);
            // The text from _Database.LastInsertID() is appended so that the same reader returns
            // the new id; the first column of the first row is taken as survey_id.
            _SQL += _Database.LastInsertID();

            try
            {
                dr = ExecuteReader(_SQL);

                if (dr.Read())
                    InsertedID = Convert.ToInt32(dr[0].ToString());
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }

            if (InsertedID != null)
            {
                // The saved row is read back by id instead of being copied from CurrentList, so
                // the returned object carries the generated id and the uppercased name. If no id
                // row came back, the method returns null.
                sList = RetrieveSurveyList(Convert.ToInt32(InsertedID));
            }

            return sList;
        }

        /// <summary>
        /// Returns a survey list from the database 
        /// </summary>
        /// <param name="CurrentListID">survey id</param>
        /// <returns>Returns a Survey List Class encapsulating the retreived record upon success, otherwise it returns null</returns>
        public override SurveyList RetrieveSurveyList(Int32 CurrentListID)
        {
            SurveyList sList = null;
            IDataReader dr = null;

            // Looks up one list by survey_id; null is returned when no row matches, and
            // SurveyListItems is not filled.
            _SQL = "Select survey_id, survey_name, tree_id,survey_order from tbl_mast_survey_sdt170 where survey_id={0};";
            _SQL = String.Format(_SQL, CurrentListID);

            try
            {

                dr = ExecuteReader(_SQL);

                if (dr.Read())
                {
                    sList = new SurveyList();
                    sList.SurverListID = Convert.ToInt32(dr["survey_id"].ToString());
                    sList.SurverListName = dr["survey_name"].ToString();
                    sList.RootID = Convert.ToInt32(dr["tree_id"].ToString());
                    sList.ListOrder = Convert.ToInt32(dr["survey_order"].ToString());
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
            return sList;
        }

        /// <summary>
        /// Returns a survey list from the database 
        /// </summary>
        /// <returns>Returns a Survey List Class encapsulating the retreived record upon success, otherwise it returns null</returns>
        public override SurveyList RetrieveSurveyList(String SurveyListName, Int32 CurrentRootID)
        {
            SurveyList sList = null;
            IDataReader dr = null;

            _SQL = "Select survey_id, survey_name, tree_id,survey_order from tbl_mast_survey_sdt170 where tree_id={0} and survey_name='{1}';";
            // survey_name is compared as passed, without the uppercasing applied on save, so
            // callers should pass the stored uppercase form; only single quotes are doubled. If
            // several lists under the root share the name, only the first row read is returned.
            _SQL = String.Format(_SQL, CurrentRootID, SurveyListName.Replace("'", "''"));

            try
            {

                dr = ExecuteReader(_SQL);

                if (dr.Read())
                {
                    sList = new SurveyList();
                    sList.SurverListID = Convert.ToInt32(dr["survey_id"].ToString());
                    sList.SurverListName = dr["survey_name"].ToString();
                    sList.RootID = Convert.ToInt32(dr["tree_id"].ToString());
                    sList.ListOrder = Convert.ToInt32(dr["survey_order"].ToString());
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }

            return sList;
        }

        /// <summary>
        /// Returns a survey list item from the database
        /// </summary>
        /// <returns>Returns a Class encapsulating the retreived record upon success, otherwise it returns null</returns>
        public override SurveyListItem RetrieveSurveyListItem(Int32 CurrentListItemID)
        {
            SurveyListItem sListItem = null;
            IDataReader dr = null;

            // Unlike the per-list item queries, this one has no active filter. TreeNodeName gets
            // the raw node_name_170 text, which is empty when the node has none, with no POINT
            // fallback.
            _SQL = "Select point_id, survey_id, a.node_id,b.node_name_170,point_order from tbl_mast_survey_sdt170_nodes a, tbl_mast_nodes b where a.node_id=b.node_id and point_id={0} order by point_order;";
            _SQL = String.Format(_SQL, CurrentListItemID);

            try
            {

                dr = ExecuteReader(_SQL);

                if (dr.Read())
                {
                    sListItem = new SurveyListItem();
                    sListItem.SurveyListItemID = Convert.ToInt32(dr["point_id"].ToString());
                    sListItem.SureveyListID = Convert.ToInt32(dr["survey_id"].ToString());
                    sListItem.TreeNodeID = Convert.ToInt32(dr["node_id"].ToString());
                    sListItem.TreeNodeName = dr["node_name_170"].ToString();
                    sListItem.ListItemOrder = Convert.ToInt32(dr["point_order"].ToString());
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
            return sListItem;
        }

        /// <summary>
        /// Returns survey list items from the database
        /// </summary>
        /// <returns>Returns a collection of Survey List Class upon success, otherwise it returns an empty Survey List Class</returns>
        public override List<SurveyListItem> RetrieveSurveyListItems()
        {
            IDataReader dr = null;
            List<SurveyListItem> SurveyListItems = new List<SurveyListItem>();

            // Reads the ln_* columns of tbl_mast_listnodes, ordered by list and then position, and
            // leaves TreeNodeName unset. As elsewhere, the active filter applies only when the
            // database is not SQLite.
            if (_Database.DbType == DAShared.DbTypes.SQLite)
                _SQL = "Select ln_id, lst_id, node_id, ln_order from tbl_mast_listnodes order by lst_id, ln_order;";
            else
                _SQL = "Select ln_id, lst_id, node_id, ln_order from tbl_mast_listnodes where active=true order by lst_id, ln_order;";
                
            try
            {
                dr = ExecuteReader(_SQL);

                while (dr.Read())
                {
                    SurveyListItem sListItem = new SurveyListItem();

                    sListItem.SurveyListItemID = Convert.ToInt32(dr["ln_id"].ToString());
                    sListItem.SureveyListID = Convert.ToInt32(dr["lst_id"].ToString());
                    sListItem.TreeNodeID = Convert.ToInt32(dr["node_id"].ToString());
                    sListItem.ListItemOrder = Convert.ToInt32(dr["ln_order"].ToString());

                    SurveyListItems.Add(sListItem);
                }
                return SurveyListItems;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
        }

        /// <summary>
        /// Returns survey list items from the database
        /// </summary>
        /// <returns>Returns a collection of Survey List Class upon success, otherwise it returns an empty Survey List Class</returns>
        public override List<SurveyListItem> RetrieveSurveyListItems(Int32 CurrentListID, bool usingNodeName170)
        {
            IDataReader dr = null;
            List<SurveyListItem> SurveyListItems = new List<SurveyListItem>();

            // Uses the same query, active filter and POINT numbering as the item phase of
            // RetrieveEntireSurvey, for a single list.
            int counter = 1;

            if (_Database.DbType == DAShared.DbTypes.SQLite)
                _SQL = "Select point_id, survey_id, a.node_id,b.node_name_170,point_order from tbl_mast_survey_sdt170_nodes a, tbl_mast_nodes b where a.node_id=b.node_id and survey_id={0} order by point_order;";
            else
                _SQL = "Select point_id, survey_id, a.node_id,b.node_name_170,point_order from tbl_mast_survey_sdt170_nodes a, tbl_mast_nodes b where b.active=true and a.node_id=b.node_id and survey_id={0} order by point_order;";

            _SQL = String.Format(_SQL, CurrentListID);

            try
            {
                dr = ExecuteReader(_SQL);

                while (dr.Read())
                {
                    SurveyListItem sListItem = new SurveyListItem();

                    sListItem.SurveyListItemID = Convert.ToInt32(dr["point_id"].ToString());
                    sListItem.SureveyListID = Convert.ToInt32(dr["survey_id"].ToString());
                    sListItem.TreeNodeID = Convert.ToInt32(dr["node_id"].ToString());
                    // Example: with usingNodeName170 true and node names A, empty and C, the
                    // labels come out as A, POINT 2 and C, because counter advances on every row,
                    // including named ones.
                    if (usingNodeName170 && dr["node_name_170"].ToString() != string.Empty)
                        sListItem.TreeNodeName = dr["node_name_170"].ToString();
                    else
                        sListItem.TreeNodeName = "POINT " + counter.ToString();
                    sListItem.ListItemOrder = Convert.ToInt32(dr["point_order"].ToString());

                    SurveyListItems.Add(sListItem);
                    counter++;
                }
                return SurveyListItems;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
        }

        /// <summary>
        /// Returns survey lists from the database
        /// </summary>
        /// <param name="CurrentRootID">root id</param>
        /// <returns>Returns a collection of Survey List Class upon success, otherwise it returns an empty Survey List Class</returns>
        public override List<SurveyList> RetrieveSurveyLists(Int32 CurrentRootID)
        {
            List<SurveyList> sListData = new List<SurveyList>();
            IDataReader dr = null;

            // Only the list rows are read and SurveyListItems is not filled; RetrieveEntireSurvey
            // loads lists and points together.
            _SQL = "Select survey_id, survey_name, tree_id,survey_order from tbl_mast_survey_sdt170 where tree_id={0} order by survey_order;";
            _SQL = String.Format(_SQL, CurrentRootID);

            try
            {

                dr = ExecuteReader(_SQL);

                while (dr.Read())
                {
                    SurveyList curList = new SurveyList();

                    curList.SurverListID = Convert.ToInt32(dr["survey_id"].ToString());
                    curList.SurverListName = dr["survey_name"].ToString();
                    curList.RootID = Convert.ToInt32(dr["tree_id"].ToString());
                    curList.ListOrder = Convert.ToInt32(dr["survey_order"].ToString());

                    sListData.Add(curList);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
            return sListData;
        }

        /// <summary>
        /// Returns survey lists from the database
        /// </summary>
        /// <returns>Returns a collection of Survey List Class upon success, otherwise it returns an empty Survey List Class</returns>
        public override List<SurveyList> RetrieveSurveyLists(String[] ListIDs)
        {
            List<SurveyList> sListData = new List<SurveyList>();
            IDataReader dr = null;

            _SQL = "Select survey_id, survey_name, tree_id,survey_order from tbl_mast_survey_sdt170 where survey_id in ({0}) order by survey_order;";
            // ToIdList parses every entry before the query runs, so {"3", "10"} gives survey_id in
            // (3,10), and a non-numeric entry throws before the database is reached. Rows come
            // back in survey_order, not in the order of ListIDs.
            _SQL = String.Format(_SQL, ToIdList(ListIDs));

            try
            {

                dr = ExecuteReader(_SQL);

                while (dr.Read())
                {
                    SurveyList curList = new SurveyList();

                    curList.SurverListID = Convert.ToInt32(dr["survey_id"].ToString());
                    curList.SurverListName = dr["survey_name"].ToString();
                    curList.RootID = Convert.ToInt32(dr["tree_id"].ToString());
                    curList.ListOrder = Convert.ToInt32(dr["survey_order"].ToString());

                    sListData.Add(curList);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
            return sListData;
        }

        /// <summary>
        /// Returns survey lists from the database
        /// </summary>
        /// <returns>Returns a collection of Survey List Class upon success, otherwise it returns an empty Survey List Class</returns>
        public override List<SurveyList> RetrieveSurveyListsByListItems(String[] ListItemIDs)
        {
            List<SurveyList> sListData = new List<SurveyList>();
            IDataReader dr = null;

            // The ids are tree node ids matched against node_id, not point ids. A list that
            // contains several of those nodes is still returned only once, because the outer query
            // filters tbl_mast_survey_sdt170 through IN.
            _SQL = "Select survey_id, survey_name, tree_id,survey_order from tbl_mast_survey_sdt170 where survey_id in (select survey_id from tbl_mast_survey_sdt170_nodes where node_id in ({0})) order by survey_order;";
            _SQL = String.Format(_SQL, ToIdList(ListItemIDs));

            try
            {

                dr = ExecuteReader(_SQL);

                while (dr.Read())
                {
                    SurveyList curList = new SurveyList();

                    curList.SurverListID = Convert.ToInt32(dr["survey_id"].ToString());
                    curList.SurverListName = dr["survey_name"].ToString();
                    curList.RootID = Convert.ToInt32(dr["tree_id"].ToString());
                    curList.ListOrder = Convert.ToInt32(dr["survey_order"].ToString());

                    sListData.Add(curList);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
            return sListData;
        }

        /// <summary>
        /// Determines whether a survey list name already exists in the database
        /// </summary>
        /// <param name="CurrentList">survey list item details</param>
        /// <param name="CurrentMode">current UI mode</param> 
        /// <returns>Returns true if record exists, otherwise it returns false</returns>
        public override Boolean SurverListNameExsits(SurveyList CurrentList, BLShared.UIModes CurrentMode)
        {
            IDataReader dr=null;
            Boolean exists = false;

            // In Add mode, any list with this name under the root counts as a match. In every
            // other mode the list's own survey_id is excluded, so an edited list saved under its
            // unchanged name is not reported as existing.
            if (CurrentMode == BLShared.UIModes.Add)
            {
                _SQL = "Select survey_id from tbl_mast_survey_sdt170 where tree_id={0} and survey_name='{1}';";
                _SQL = String.Format(_SQL, CurrentList.RootID, CurrentList.SurverListName.Replace("'","''"));
            }
            else
            {
                _SQL = "Select survey_id from tbl_mast_survey_sdt170 where tree_id={0} and survey_name ='{1}' and survey_id<>{2};";
                _SQL = String.Format(_SQL, CurrentList.RootID, CurrentList.SurverListName.Replace("'", "''"), CurrentList.SurverListID);
            }
            
            try
            {
                dr = ExecuteReader(_SQL,true);

                // The first row alone decides the result; its survey_id value is not read.
                if (dr.Read())
                {
                    exists = true;
                }
                dr.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
            return exists;
        }

        /// <summary>
        /// Determines whether a survey list item already exists in the database
        /// </summary>
        /// <param name="CurrentListItem">survey list item details</param>
        /// <returns>Returns true if record exists, otherwise it returns false</returns>
        public override Boolean SurveyListItemExsits(SurveyListItem CurrentListItem)
        {
            IDataReader dr = null;
            Boolean exists = false;

            // True when the same tree node is already a point of the same survey, whatever its
            // point_id or name.
            _SQL = "Select point_id from tbl_mast_survey_sdt170_nodes where survey_id={0} and node_id={1};";
            _SQL = String.Format(_SQL, CurrentListItem.SureveyListID, CurrentListItem.TreeNodeID);

            try
            {
                dr = ExecuteReader(_SQL);

                if (dr.Read())
                {
                    exists = true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
            return exists;
        }

        /// <summary>
        /// Determines whether survey list items already exists in the database
        /// </summary>
        /// <param name="CurrentListID">survey id</param>
        /// <param name="ListItemIDs">list items array</param>
        /// <returns>Returns true if record exists, otherwise it returns false</returns>
        public override Boolean SurveyListItemsExsits(int CurrentListID, String[] ListItemIDs)
        {
            IDataReader dr = null;
            Boolean exists = false;

            // True as soon as any one of the given node ids is already in the survey, without
            // telling which one. Every entry must parse as an integer, as ToIdList requires.
            _SQL = "Select point_id from tbl_mast_survey_sdt170_nodes where survey_id={0} and node_id in ({1});";
            _SQL = String.Format(_SQL, CurrentListID, ToIdList(ListItemIDs));

            try
            {
                dr = ExecuteReader(_SQL);

                if (dr.Read())
                {
                    exists = true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
            return exists;
        }

        /// <summary>
        /// Saves a new survey record into the database and its corresponding survey items into the database
        /// </summary>
        /// <param name="CurrentList">survey list details</param>
        /// <returns>Returns true when the statements have been executed</returns>
        public override Boolean SaveEntireSurveyList(SurveyList CurrentList)
        {
            IDataReader dr = null;
            IDbTransaction Trans = null;
            int? InsertedID = null;

            _SQL = "Insert into tbl_mast_survey_sdt170 (survey_name, tree_id,survey_order) values ('{0}',{1},{2});";
            _SQL = String.Format(_SQL, CurrentList.SurverListName.ToUpper().Replace("'", "''"),
                                        CurrentList.RootID,
                                        CurrentList.ListOrder);
            // The insert and the LastInsertID text run together, as in SaveAndRetriveSurveyList,
            // but on a command bound to the transaction, so the list and its points commit or roll
            // back together.
            _SQL += _Database.LastInsertID();

            IDbCommand dc = _Database.GetCommand();
            dc.CommandText = _SQL;
            dc.Connection = _Database.GetConnection();
            // The connection is opened here and the transaction is taken after it. The finally
            // block disposes the transaction and closes the connection, so this overload owns both
            // for its whole run.
            _Database.OpenConnection();
            Trans = _Database.GetTransaction();
            dc.Transaction = Trans;
            try
            {                
                dr = dc.ExecuteReader();

                if (dr.Read())
                    InsertedID = Convert.ToInt32(dr[0].ToString());
                
                // The reader is closed before SaveSurveyListItems sends its own command over the
                // same connection and transaction.
                dr.Close();

                if (InsertedID != null)
                {
                    // The points are inserted under the new id, whatever SureveyListID the items
                    // carry, and the transaction is committed only after they succeed.
                    SaveSurveyListItems(Convert.ToInt32(InsertedID), CurrentList.SurveyListItems, Trans);
                    
                    Trans.Commit();
                }
                else
                {
                    // If no id came back, the insert is rolled back, yet the method still returns
                    // true below; only an exception signals a failure to the caller.
                    Trans.Rollback();
                }

                return true;
            }
            catch (Exception Ex)
            {
                // An error in either the list insert or the points rolls both back before the
                // exception is rethrown.
                Trans.Rollback();
                throw Ex;
            }
            finally
            {
                if (dr != null)
                    dr.Close();

                if (Trans != null)
                    Trans.Dispose();

                _Database.CloseConnection();
            }
        }

        /// <summary>
        /// Saves a new survey record into the database and its corresponding survey items into the database using a database transaction
        /// </summary>
        /// <param name="CurrentList">survey list details</param>
        /// <param name="Trans">transaction</param>
        /// <returns>Returns true when the statements have been executed</returns>
        public override Boolean SaveEntireSurveyList(SurveyList CurrentList, IDbTransaction Trans)
        {
            // Same steps as the overload above, but inside the caller's transaction: no connection
            // is opened or closed here, nothing is committed or rolled back, and on failure the
            // exception is only rethrown, so the caller decides the outcome.
            IDataReader dr = null;
            int? InsertedID = null;

            _SQL = "Insert into tbl_mast_survey_sdt170 (survey_name, tree_id,survey_order) values ('{0}',{1},{2});";
            _SQL = String.Format(_SQL, CurrentList.SurverListName.ToUpper().Replace("'", "''"),
                                        CurrentList.RootID,
                                        CurrentList.ListOrder);
            _SQL += _Database.LastInsertID();

            IDbCommand dc = _Database.GetCommand();
            dc.CommandText = _SQL;
            dc.Connection = _Database.GetConnection();
            dc.Transaction = Trans;
            try
            {
                dr = dc.ExecuteReader();

                if (dr.Read())
                    InsertedID = Convert.ToInt32(dr[0].ToString());

                dr.Close();

                // With no id row the points are skipped and true is still returned, which leaves
                // the caller's transaction open with whatever the insert did.
                if (InsertedID != null)
                    SaveSurveyListItems(Convert.ToInt32(InsertedID), CurrentList.SurveyListItems, Trans);
                                

                return true;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
        }

        /// <summary>
        /// Updates a survey record in the database and also its corresponding survey items in the database using a database transaction
        /// </summary>
        /// <param name="CurrentList">survey list details</param>
        /// <returns>Returns true upon success, otherwise it returns false</returns>
        public override Boolean UpdateEntireSurveyList(SurveyList CurrentList)
        {
            IDbTransaction Trans = null;
            _SQL = "Update tbl_mast_survey_sdt170 set survey_name='{0}',tree_id={1},survey_order={2} where survey_id={3};";
            _SQL = String.Format(_SQL, CurrentList.SurverListName.ToUpper().Replace("'", "''"),
                                        CurrentList.RootID,
                                        CurrentList.ListOrder,
                                        CurrentList.SurverListID);

            // The list row is updated first and its points are then replaced through
            // UpdateSurveyListItems, both on the transaction opened below, so a failure in either
            // step rolls back both.
            IDbCommand dc = _Database.GetCommand();
            dc.CommandText = _SQL;
            dc.Connection = _Database.GetConnection();
            _Database.OpenConnection();
            Trans = _Database.GetTransaction();
            dc.Transaction = Trans;
            try
            {
                dc.ExecuteNonQuery();
                
                // Replacing the points deletes and reinserts them, so every point receives a new
                // point_id from seq_sdt170listnodes; point ids a caller held before this call no
                // longer exist afterwards.
                UpdateSurveyListItems(Convert.ToInt32(CurrentList.SurverListID), CurrentList.SurveyListItems,Trans);

                Trans.Commit();

                return true;
            }
            catch (Exception Ex)
            {
                Trans.Rollback();
                throw Ex;
            }
            finally
            {
                if (Trans != null)
                    Trans.Dispose();

                _Database.CloseConnection();
            }
        }

        /// <summary>
        /// Updates a survey record in the database and also its corresponding survey items in the database using a database transaction
        /// </summary>
        /// <param name="CurrentList">survey list details</param>
        /// <param name="Trans">transaction</param>
        /// <returns>Returns true upon success, otherwise it returns false</returns>
        public override Boolean UpdateEntireSurveyList(SurveyList CurrentList, IDbTransaction Trans)
        {
            // Caller-owned variant: the caller must have opened the connection and begun Trans,
            // and it commits or rolls back; this method only runs the update and the point
            // replacement.
            _SQL = "Update tbl_mast_survey_sdt170 set survey_name='{0}',tree_id={1},survey_order={2} where survey_id={3};";
            _SQL = String.Format(_SQL, CurrentList.SurverListName.ToUpper().Replace("'", "''"),
                                        CurrentList.RootID,
                                        CurrentList.ListOrder,
                                        CurrentList.SurverListID);

            IDbCommand dc = _Database.GetCommand();
            dc.CommandText = _SQL;
            dc.Connection = _Database.GetConnection();
            dc.Transaction = Trans;
            try
            {
                dc.ExecuteNonQuery();

                UpdateSurveyListItems(Convert.ToInt32(CurrentList.SurverListID), CurrentList.SurveyListItems, Trans);

                return true;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Saves new survey items records into the database using a database transaction
        /// </summary>
        /// <param name="CurrentListID">current survey id</param>
        /// <param name="CurrentListItems">collection of survey items</param>
        /// <param name="Trans">transaction</param>
        /// <returns>Returns true upon success, otherwise it returns false</returns>
        public override Boolean SaveSurveyListItems(Int32 CurrentListID, List<SurveyListItem> CurrentListItems, IDbTransaction Trans)
        {
            _SQL = string.Empty;
            // All inserts are joined into one command on the caller's transaction. Each uses
            // CurrentListID rather than the item's own SureveyListID, and names are uppercased and
            // quote-doubled as in the single-item save.
            for (int i = 0; i < CurrentListItems.Count; i++)
            {
                _SQL += string.Format("Insert into tbl_mast_survey_sdt170_nodes (survey_id,node_id,point_name,point_order) values({0},{1},'{2}',{3});",
                                        CurrentListID,
                                        CurrentListItems[i].TreeNodeID,
                                        CurrentListItems[i].TreeNodeName.ToUpper().Replace("'", "''"),
                                        CurrentListItems[i].ListItemOrder);
            }
            IDbCommand dc = _Database.GetCommand();
            dc.CommandText = _SQL;
            dc.Connection = _Database.GetConnection();
            dc.Transaction = Trans;

            try
            {
                // Nothing is committed here; on error the exception goes back to the caller, which
                // owns the transaction.
                dc.ExecuteNonQuery();
                return true;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Updates new survey items records into the database using a database transaction
        /// </summary>
        /// <param name="CurrentListID">current survey id</param>
        /// <param name="CurrentListItems">collection of survey items</param>
        /// <param name="Trans">transaction</param>
        /// <returns>Returns true upon success, otherwise it returns false</returns>
        public override Boolean UpdateSurveyListItems(Int32 CurrentListID, List<SurveyListItem> CurrentListItems, IDbTransaction Trans)
        {
            // The delete comes first in the batch, so afterwards the survey holds exactly
            // CurrentListItems, and an empty list leaves it with no points. Example: old points at
            // orders 0, 1 and 2 plus two new items leave two rows with fresh point_id values and
            // the orders taken from the items.
            _SQL = string.Format("delete from tbl_mast_survey_sdt170_nodes where survey_id={0};", CurrentListID);

            for (int i = 0; i < CurrentListItems.Count; i++)
            {
                _SQL += string.Format("insert into tbl_mast_survey_sdt170_nodes (survey_id,node_id,point_name,point_order) values({0},{1},'{2}',{3});",
                                        CurrentListID,
                                        CurrentListItems[i].TreeNodeID,
                                        CurrentListItems[i].TreeNodeName.ToUpper().Replace("'","''"),
                                        CurrentListItems[i].ListItemOrder);
            }

            IDbCommand dc = _Database.GetCommand();
            dc.CommandText = _SQL;
            dc.Connection = _Database.GetConnection();
            dc.Transaction = Trans;

            try
            {
                dc.ExecuteNonQuery();
                return true;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Gets the next survey list order
        /// </summary>
        /// <param name="CurrentRootID">root id</param>
        /// <returns>Returns an order number</returns>
        public override int? GetNextSurveyListOrder(int CurrentRootID)
        {
            IDataReader dr = null;
            int? iOrder=null;

            // Gives one more than the highest survey_order under the root, or 0 when the root has
            // no lists, because max over no rows is null. Orders 0, 1 and 4 give 5; gaps are not
            // filled.
            _SQL = string.Format("select case when max(survey_order) is null then 0 else max(survey_order)+1 end as max_order from tbl_mast_survey_sdt170 where tree_id={0};", CurrentRootID);

            try
            {
                dr = ExecuteReader(_SQL);

                if (dr.Read())
                {
                    iOrder = Convert.ToInt32(dr["max_order"].ToString());
                }
                dr.Close();

                return iOrder;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                if (dr != null)
                    dr.Close();

                _Database.CloseConnection();
            }
        }

        /// <summary>
        /// Gets the next survey list item order
        /// </summary>
        /// <param name="CurrentListID">list survey id</param>
        /// <returns>Returns an order number</returns>
        public override int? GetNextSurveyListItemOrder(int CurrentListID)
        {
            IDataReader dr = null;
            int? iOrder = null;

            // Same rule for the points of one survey: point orders 2 and 3 give 4, and a survey
            // with no points gives 0.
            _SQL = string.Format("select case when max(point_order) is null then 0 else max(point_order)+1 end as max_order from tbl_mast_survey_sdt170_nodes where survey_id={0};", CurrentListID);

            try
            {
                dr = ExecuteReader(_SQL);

                if (dr.Read())
                {
                    iOrder = Convert.ToInt32(dr["max_order"].ToString());
                }
                dr.Close();

                return iOrder;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                if (dr != null)
                    dr.Close();

                _Database.CloseConnection();
            }
        }

        /// <summary>
        /// Writes each list's ListOrder to the row keyed by its SurverListID, all in one ExecuteSQL
        /// batch. Unlike the single-row updates, errors are rethrown instead of returned as false,
        /// and ids with no row change nothing.
        /// </summary>
        public override Boolean UpdateSurveyListOrder(List<SurveyList> CurrentLists)
        {
            try
            {
                _SQL = string.Empty;
                for (int i = 0; i < CurrentLists.Count; i++)
                {
                    _SQL += string.Format("update tbl_mast_survey_sdt170 set survey_order={0} where survey_id={1};",
                                            CurrentLists[i].ListOrder,
                                            CurrentLists[i].SurverListID);
                }
                ExecuteSQL(_SQL);

                return true;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Same batch pattern for points keyed by point_id; only point_order changes, and errors
        /// are rethrown.
        /// </summary>
        public override Boolean UpdateSurveyListItemOrder(List<SurveyListItem> CurrentListItems)
        {
            try
            {
                _SQL = string.Empty;
                for (int i = 0; i < CurrentListItems.Count; i++)
                {
                    _SQL += string.Format("update tbl_mast_survey_sdt170_nodes set point_order={0} where point_id={1};",
                                            CurrentListItems[i].ListItemOrder,
                                            CurrentListItems[i].SurveyListItemID);
                }
                ExecuteSQL(_SQL);

                return true;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// surveyListItem will be located by surveyListItem.SurveyListItemID; if it is null then surveyListItem.SureveyListID and surveyListItem.TreeNodeID are used to locate it
        /// </summary>
        /// <param name="surveyListItem"></param>
        /// <returns></returns>
        public override Boolean UpdateSurveyListItemOrder(SurveyListItem surveyListItem)
        {
            try
            {
                _SQL = string.Empty;
                // This overload writes ln_order in tbl_mast_listnodes. It is keyed by ln_id when
                // SurveyListItemID has a value and otherwise by the lst_id and node_id pair, which
                // updates every row matching that pair.
                if (surveyListItem.SurveyListItemID.HasValue)
                {
                    _SQL += string.Format("update tbl_mast_listnodes set ln_order={0} where ln_id={1};",
                                            surveyListItem.ListItemOrder,
                                            surveyListItem.SurveyListItemID);
                }
                else
                {
                    _SQL += string.Format("update tbl_mast_listnodes set ln_order={0} where lst_id={1} and node_id={2};",
                                            surveyListItem.ListItemOrder,
                                            surveyListItem.SureveyListID,
                                            surveyListItem.TreeNodeID);
                }
                ExecuteSQL(_SQL);

                return true;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        public override List<SurveyListItem> RetrieveSurveyListItemsByNodeIDs(List<string> NodeIDs)
        {
            List<SurveyListItem> sData = new List<SurveyListItem>();
            IDataReader dr = null;

            // Searches all surveys: every point whose node id is in the list comes back, ordered
            // by point_order alone, so points of different surveys are interleaved. No active
            // filter applies, and TreeNodeName is the raw node_name_170.
            _SQL = "Select point_id, survey_id, a.node_id,b.node_name_170,point_order from tbl_mast_survey_sdt170_nodes a, tbl_mast_nodes b where a.node_id=b.node_id and a.node_id in ({0}) order by point_order;";
            _SQL = String.Format(_SQL, ToIdList(NodeIDs));

            try
            {

                dr = ExecuteReader(_SQL);

                while (dr.Read())
                {
                    SurveyListItem sListItem = new SurveyListItem();

                    sListItem.SurveyListItemID = Convert.ToInt32(dr["point_id"].ToString());
                    sListItem.SureveyListID = Convert.ToInt32(dr["survey_id"].ToString());
                    sListItem.TreeNodeID = Convert.ToInt32(dr["node_id"].ToString());
                    sListItem.TreeNodeName = dr["node_name_170"].ToString();
                    sListItem.ListItemOrder = Convert.ToInt32(dr["point_order"].ToString());

                    sData.Add(sListItem);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
            return sData;
        }

        public override SurveyListItem RetreiveCorrespondingStaticSurveyItem(int surveyListID, int nodeParentID, string staticSoftID)
        {
            IDataReader dr = null;
            SurveyListItem surveyListStaticItem = null;

            _SQL = "select C.ln_id, C.lst_id, C.node_id, C.ln_order from tbl_mast_nodes A,	tbl_mast_categorydetail B, tbl_mast_listnodes C where A.node_id = B.node_id and	A.node_id = C.node_id and C.lst_id = {0} and A.node_parentid = {1} and B.soft_id = '{2}';";
            // Finds the list node in list surveyListID whose tree node has nodeParentID as its
            // parent and whose category detail carries the given soft_id. The soft id is
            // quote-doubled when not null, only the first matching row is used, and null is
            // returned when none matches.
            _SQL = String.Format(_SQL, surveyListID, nodeParentID, staticSoftID == null ? staticSoftID : staticSoftID.Replace("'", "''"));

            try
            {
                dr = ExecuteReader(_SQL);

                if (dr.Read())
                {
                    surveyListStaticItem = new SurveyListItem();

                    // TreeNodeName is not set, because the query selects no name column.
                    surveyListStaticItem.SurveyListItemID = Convert.ToInt32(dr["ln_id"].ToString());
                    surveyListStaticItem.SureveyListID = Convert.ToInt32(dr["lst_id"].ToString());
                    surveyListStaticItem.TreeNodeID = Convert.ToInt32(dr["node_id"].ToString());
                    surveyListStaticItem.ListItemOrder = Convert.ToInt32(dr["ln_order"].ToString());    
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }

            return surveyListStaticItem;
        }
    }

}
