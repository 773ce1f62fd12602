/*
 * Creates, upgrades, inserts, updates, deletes and reads rows of tbl_mast_events using the base
 * DataAccess helpers (ExecuteSQL, ExecuteReader, AttachAndExecuteSQL, ColumnExist) and the shared
 * _Database object. Schema upgrades work in two steps. Private probes check information_schema or
 * ColumnExist and return ALTER text, or an empty string when nothing is needed. A public method
 * then joins those fragments and runs them as one batch. Inserts append the statement from
 * _Database.LastInsertID() so the same reader returns the generated event_id, which SaveEvent and
 * SaveAndGetEvent build on. Every read maps rows to Event objects, and a column whose text is
 * empty is treated as NULL for the nullable fields.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using UltraWave_Suite.Base_Classes;


namespace UltraWave_Suite.Event
{
    /// <summary>
    /// Data access for events. Every method builds its SQL text by string formatting and stores it
    /// in _sSQL before running it.
    /// </summary>
    public class EventDataAccess : Database.DataAccess
    {
        /// <summary>
        /// Holds the statement built by the most recent call. Each method assigns it before
        /// executing, so no value carries from one call to the next.
        /// </summary>
        private string _sSQL = string.Empty;

        #region User Define Functions

        #region Create Table
        /// <summary>
        /// Returns one multi-statement PostgreSQL script: the drop part followed by the create
        /// part. Running it deletes any existing events table together with its rows.
        /// </summary>
        string CreateEvent()
        {
            // The table is dropped before the sequence because the event_id default refers to
            // seq_events, and PostgreSQL refuses to drop a sequence that a column default still
            // depends on without CASCADE.
            string DropTbl = @"DROP TABLE IF EXISTS tbl_mast_events;
                                DROP SEQUENCE IF EXISTS seq_events;";

            // The sequence is created first because the event_id default calls nextval on it. ON
            // DELETE CASCADE on node_id means deleting a node also removes its events. A fresh
            // table already has the status, nar_id, message_folder_id and message_id columns, so
            // the later column probes find them present and return no SQL.
            string CreateMst = @"CREATE SEQUENCE seq_events  INCREMENT 1 MINVALUE 1  MAXVALUE 9223372036854775807  START 1  CACHE 1;
                                 ALTER TABLE seq_events OWNER TO postgres;
                                 CREATE TABLE tbl_mast_events (
                                    event_id integer NOT NULL DEFAULT nextval('seq_events'::regclass), 
                                    node_id integer NOT NULL, 
                                    event_date timestamp without time zone NOT NULL, 
                                    event_desc character varying(500) NOT NULL, 
                                    uid uuid, 
                                    active boolean DEFAULT true, 
                                    status integer DEFAULT 0, 
                                    nar_id integer DEFAULT 0, 
                                    message_folder_id integer DEFAULT NULL, 
                                    message_id integer DEFAULT NULL, 
                                    CONSTRAINT pk_event PRIMARY KEY (event_id), 
                                    CONSTRAINT fk_eventnode FOREIGN KEY (node_id) REFERENCES tbl_mast_nodes (node_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE
                                    )
                                    WITH (OIDS=FALSE);
                                    ALTER TABLE tbl_mast_events OWNER TO postgres;";
            
            // The order matters: the drops must run before the creates, or CREATE SEQUENCE and
            // CREATE TABLE would fail on an existing schema.
            return DropTbl + CreateMst;
        }
        

        /// <summary>
        /// Describes the two constraints that the create script defines. The names pk_event and
        /// fk_eventnode must stay identical to those in CreateEvent for the lists to agree.
        /// </summary>
        public List<Database.TableConstraint> GetAllMandatoryConstraints()
        {
            List<Database.TableConstraint> Constraints = new List<Database.TableConstraint>();
            // Primary key constraint on event_id, built with the overload that takes a
            // ConstraintType.
            Constraints.Add(new Database.TableConstraint(Database.DAShared.CurrentSchema, "tbl_mast_events", "pk_event", Database.TableConstraint.ConstraintType.PrimaryKey, "event_id"));
            // Foreign key constraint, built with the overload that takes the local column, the
            // referenced table and the referenced column, in that order.
            Constraints.Add(new Database.TableConstraint(Database.DAShared.CurrentSchema, "tbl_mast_events", "fk_eventnode", "node_id", "tbl_mast_nodes", "node_id"));
            return Constraints;
        }
        #endregion

        /// <summary>
        /// Runs the full drop-and-create script in one ExecuteSQL call. It returns true on success
        /// and otherwise rethrows, so it never returns false.
        /// </summary>
        public bool CreateDatabaseObjects()
        {
            try
            {
                _sSQL = CreateEvent();
                ExecuteSQL(_sSQL);
                
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }//catch
        }//CreateDatabaseObjects

        /// <summary>
        /// Adds a status column to the events to track events when the events are created using narrative 
        /// messages with stop resolution setting set to has to be resolved
        /// </summary>
        /// <returns>Query</returns>
        private string Add_StatusColumn()
        {
            // Builds SQL without running it. The caller joins the result with the other probes. It
            // returns the ADD COLUMN statement when the lookup finds no row, and an empty string
            // when the column is already there.
            IDataReader dr = null;
            try
            {
                string sql = string.Empty;
                bool exists = false;

                // The lookup is limited to the session schema, so a status column in another
                // schema does not count as present.
                dr = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='tbl_mast_events' and table_schema='" + Database.DAShared.SessionSchema + "' and column_name='status';");

                if (dr.Read())
                {
                    exists = true;
                }
                // The reader is closed before the method returns so the connection is free for the
                // next probe that VersionUpdate runs. The finally block covers the path where an
                // exception is thrown.
                dr.Close();
                
                if (!exists)
                {
                    sql += "ALTER TABLE tbl_mast_events ADD COLUMN status integer DEFAULT 0;";
                }

                return sql;
            }
            catch (Exception ex)
            {
                // Any failure, including a failed lookup, is rethrown as SDTException carrying the
                // original message and the class name.
                throw new SDTException(ex.Message, this.GetType().Name, "Add_StatusColumn()");
            }
            finally { if (dr != null) { dr.Close(); } }
        }


        /// <summary>
        /// Drops the nar_order column from the events table if it exists
        /// </summary>
        /// <returns>Query</returns>
        private string Drop_NarOrderColmun()
        {
            // The reverse of the add probes: it returns DROP COLUMN text only when the lookup
            // finds nar_order, and an empty string otherwise.
            IDataReader dr = null;
            try
            {
                string sql = string.Empty;
                bool exists = false;

                dr = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='tbl_mast_events' and table_schema='" + Database.DAShared.SessionSchema + "' and column_name='nar_order';");

                if (dr.Read())
                {
                    exists = true;
                }
                dr.Close();

                if (exists)
                {
                    sql += "ALTER TABLE tbl_mast_events DROP COLUMN nar_order;";
                }

                return sql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Add_NarOrderColmun()");
            }
            finally { if (dr != null) { dr.Close(); } }
        }


        /// <summary>
        /// Adding nar_id column in event to store nar id of eveny created using narrative messages
        /// </summary>
        /// <returns>Query</returns>
        private string Add_NarIdColmun()
        {
            // Same probe-and-build pattern as the status column. It emits ADD COLUMN nar_id with
            // default 0 only when the lookup returns no row.
            IDataReader dr = null;
            try
            {
                string sql = string.Empty;
                bool exists = false;

                dr = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='tbl_mast_events' and table_schema='" + Database.DAShared.SessionSchema + "' and column_name='nar_id';");

                if (dr.Read())
                {
                    exists = true;
                }
                dr.Close();

                if (!exists)
                {
                    sql += "ALTER TABLE tbl_mast_events ADD COLUMN nar_id integer DEFAULT 0;";
                }

                return sql;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Add_NarOrderColmun()");
            }
            finally { if (dr != null) { dr.Close(); } }
        }

        /// <summary>
        /// Applies the message_folder_id and message_id upgrade outside VersionUpdate. It returns
        /// true even when both columns already exist and nothing is executed.
        /// </summary>
        public bool ApplyNewMessagingSystem_2024June()
        {
            try 
            {
                string sqlquery = AddFolder_MessageID_MessagingSystem_2024June();
                // An empty string means both columns are present, so no batch is sent.
                if (sqlquery != string.Empty)
                {
                    AttachAndExecuteSQL(sqlquery);
                }
                return true;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, this.GetType().Name, "Add_NarOrderColmun()");
            }
        }

        /// <summary>
        /// Each column is checked on its own, so a half-applied upgrade only adds what is missing.
        /// Example: message_folder_id exists and message_id does not, so sql is just the message_id
        /// ALTER. The first branch assigns and the second appends; this works only because sql
        /// starts empty.
        /// </summary>
        private string AddFolder_MessageID_MessagingSystem_2024June()
        {
            string sql = string.Empty;
            if (ColumnExist("tbl_mast_events", "message_folder_id") == false)
            {
                sql = "ALTER TABLE tbl_mast_events ADD COLUMN message_folder_id integer DEFAULT NULL;";
            }
            if (ColumnExist("tbl_mast_events", "message_id") == false)
            {
                sql += "ALTER TABLE tbl_mast_events ADD COLUMN message_id integer DEFAULT NULL;";
            }
            return sql;
        }

        /// <summary>
        /// Upgrading the database according to the version 
        /// </summary>
        /// <param name="CurrentVersion">The version of the current database</param>
        /// <returns>True if the database got upgraded</returns>
        public bool VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)
        {
            // Returns true only when some SQL was executed. A version with no matching case, or
            // one whose columns are already up to date, leaves sqlquery empty and returns false.
            try
            {
                bool status = false;
                string sqlquery = string.Empty;

                switch (CurrentVersion)
                {
                    case Base_Classes.BLShared.UASVersions.Apply_LubeExpert_Changes_2019May7:
                        {
                            // The three fragments are joined in order into one batch. Example:
                            // status and nar_id already exist and nar_order is still present, so
                            // the batch is only the DROP COLUMN nar_order statement.
                            sqlquery += Add_StatusColumn();
                            sqlquery += Drop_NarOrderColmun();
                            sqlquery += Add_NarIdColmun();
                            break;
                        }
                    case Base_Classes.BLShared.UASVersions.Add_NewMessagingSytem_2024June:
                        {
                            // Assignment rather than append is enough here because the cases
                            // exclude each other and sqlquery is still empty.
                            sqlquery = AddFolder_MessageID_MessagingSystem_2024June();
                            break;
                        }
                }//switch

                // The joined batch is sent once through AttachAndExecuteSQL, and only when it is
                // not empty.
                if (sqlquery != string.Empty)
                {
                    AttachAndExecuteSQL(sqlquery);
                    status = true;
                }

                return status;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeDataAccess", "VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)");
            }
        }//VersionUpdate

        #endregion

        #region Save & Update

        /// <summary>
        /// Inserts without a transaction and returns the new event_id, or null when the reader
        /// yields no row. event_id comes from the sequence default. The time is formatted down to
        /// minutes, so 10:15:42 is stored as 10:15.
        /// </summary>
        Nullable<int> SaveNewEvent(Event CurrentEvent)
        {
            IDataReader dr = null;
            Nullable<int> EventID = null;

            // Single quotes in the description are doubled to fit inside the SQL literal, for
            // example Operator's note becomes 'Operator''s note'. A FolderID or MessageID without
            // a value is written as an unquoted null.
            _sSQL = string.Format("Insert into tbl_mast_events (node_id, event_date, event_desc, status, nar_id, message_folder_id, message_id) values ({0},'{1}','{2}',{3},{4},{5},{6});",
                CurrentEvent.NodeID, CurrentEvent.EventDateTime.ToString("yyyy/MM/dd HH:mm"), CurrentEvent.EventDescription.Replace("'", "''"), CurrentEvent.Status, CurrentEvent.NarrativeId, CurrentEvent.FolderID.HasValue ? CurrentEvent.FolderID.ToString() : "null", CurrentEvent.MessageID.HasValue ? CurrentEvent.MessageID.ToString() : "null");

            // The text from _Database.LastInsertID() is appended after the INSERT. The reader's
            // first row then holds the generated id in column 0.
            _sSQL += _Database.LastInsertID();
            

            try
            {
                dr = ExecuteReader(_sSQL);
                // Only the first column of the first row is read. The value goes through ToString
                // before Convert.ToInt32.
                if (dr.Read()) { EventID = Convert.ToInt32(dr[0].ToString()); }
                dr.Close();

                return EventID;
            }
            catch (Exception ex) { throw ex; }

            finally { if (dr != null) { dr.Close(); } }
        }

        /// <summary>
        /// Transactional overload. It keeps seconds in the timestamp, unlike the overload above.
        /// The command is built by hand so Trans can be attached, and ADO.NET requires Trans to
        /// belong to the connection that GetConnection returns.
        /// </summary>
        Nullable<int> SaveNewEvent(Event CurrentEvent, IDbTransaction Trans)
        {
            IDataReader dr = null;
            Nullable<int> EventID = null;

            _sSQL = string.Format("Insert into tbl_mast_events (node_id, event_date, event_desc, status, nar_id, message_folder_id, message_id) values ({0},'{1}','{2}',{3},{4},{5},{6});",
                CurrentEvent.NodeID, CurrentEvent.EventDateTime.ToString("yyyy/MM/dd HH:mm:ss"), CurrentEvent.EventDescription.Replace("'", "''"), CurrentEvent.Status, CurrentEvent.NarrativeId, CurrentEvent.FolderID.HasValue ? CurrentEvent.FolderID.ToString() : "null", CurrentEvent.MessageID.HasValue ? CurrentEvent.MessageID.ToString() : "null");

            _sSQL += _Database.LastInsertID();

            IDbCommand dc = _Database.GetCommand();
            dc.CommandText = _sSQL;
            dc.Connection = _Database.GetConnection();
            dc.Transaction = Trans;

            try
            {                
                // The command runs on the caller's transaction. Commit and rollback stay with the
                // caller.
                dr = dc.ExecuteReader();
                if (dr.Read()) { EventID = Convert.ToInt32(dr[0].ToString()); }
                dr.Close();

                return EventID;
            }
            catch (Exception ex) { throw ex; }

            finally { if (dr != null) { dr.Close(); } }
        }//SaveNewEvent

        /// <summary>
        /// Returns true exactly when the insert yielded an id. The id itself is discarded.
        /// </summary>
        public bool SaveEvent(Event CurrentEvent)
        {
            Nullable<int> EventID = SaveNewEvent(CurrentEvent);
            if (EventID.HasValue)
                return true;
            return false;
        }

        /// <summary>
        /// Same as SaveEvent but inside the caller's transaction, so a true result still depends on
        /// the caller committing.
        /// </summary>
        public bool SaveEvent(Event CurrentEvent, IDbTransaction Trans)
        {
            Nullable<int> EventID = SaveNewEvent(CurrentEvent, Trans);
            if (EventID.HasValue)
                return true;
            return false;
        }

        /// <summary>
        /// Saves without a transaction, then reloads the row by its new id. The returned Event
        /// shows the stored values, including the time cut to minutes. It returns null when no id
        /// came back.
        /// </summary>
        public Event SaveAndGetEvent(Event CurrentEvent)
        {
            Event EventInfo = null;
            Nullable<int> EventID = SaveNewEvent(CurrentEvent);

            if (EventID.HasValue)
                EventInfo = GetEvent(Convert.ToInt32(EventID));

            return EventInfo;
        }

        /// <summary>
        /// Changes only event_date and event_desc. status, nar_id and the message columns are left
        /// as they are. It returns true even when no row has that event_id, because the
        /// affected-row count is not checked.
        /// </summary>
        public bool UpdateEvent(Event CurrentEvent)
        {
            _sSQL = string.Format("update tbl_mast_events set event_date='{0}',event_desc='{1}' where event_id={2};",
                CurrentEvent.EventDateTime.ToString("yyyy/MM/dd HH:mm"), CurrentEvent.EventDescription.Replace("'", "''"), CurrentEvent.EventID);

            try
            {
                ExecuteSQL(_sSQL);
                return true;
            }
            catch (Exception ex) { throw ex; }
        }//UpdateEvent

        /// <summary>
        /// Transactional overload that also writes nar_id, message_folder_id and message_id. A
        /// FolderID or MessageID without a value sets its column to NULL. The timestamp keeps
        /// seconds.
        /// </summary>
        public bool UpdateEvent(Event CurrentEvent, IDbTransaction Trans)
        {
            _sSQL = string.Format("update tbl_mast_events set event_date='{0}',event_desc='{1}',nar_id={2}, message_folder_id={3}, message_id={4} where event_id={5};",
                CurrentEvent.EventDateTime.ToString("yyyy/MM/dd HH:mm:ss"), CurrentEvent.EventDescription.Replace("'", "''"), CurrentEvent.NarrativeId, CurrentEvent.FolderID.HasValue ? CurrentEvent.FolderID.ToString() : "null", CurrentEvent.MessageID.HasValue ? CurrentEvent.MessageID.ToString() : "null", CurrentEvent.EventID);

            IDbCommand dc = _Database.GetCommand();
            dc.CommandText = _sSQL;
            dc.Connection = _Database.GetConnection();
            dc.Transaction = Trans;

            try
            {
                // The affected-row count from ExecuteNonQuery is ignored, so a missing event_id
                // still gives true.
                dc.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region Delete

        /// <summary>
        /// Returns true whenever the statement runs, including when no row matched EventID.
        /// </summary>
        public bool DeleteEvent(int EventID)
        {
            _sSQL = string.Format("delete from tbl_mast_events where event_id={0};", EventID);

            try
            {
                ExecuteSQL(_sSQL);
                return true;
            }
            catch (Exception ex) { throw ex; }
        }//DeleteEvent

        #endregion

        #region Get

        /// <summary>
        /// Looks for an exact match on node and timestamp, including seconds. An event stored with
        /// its seconds cut off matches only when EventDate has zero seconds.
        /// </summary>
        public bool IsEventExists(int NodeID, DateTime EventDate)
        {
            IDataReader dr = null;
            bool status = false;

            _sSQL = string.Format("select event_id from tbl_mast_events where node_id={0} and event_date='{1}';", NodeID, EventDate.ToString("yyyy/MM/dd HH:mm:ss"));
            try
            {
                dr = ExecuteReader(_sSQL, true);

                // Any returned row counts as a match, so duplicates at the same time also give
                // true.
                if (dr.Read()) { status = true; }

                dr.Close();

                return status;
            }//try
            catch (Exception ex) { throw ex; }

            finally { if (dr != null) { dr.Close(); } }
        }//IsEventExists

        /// <summary>
        /// Looks up the parent node of CategoryID, takes that parent's most recent event
        /// description, and tests whether it contains message. Example: a latest description of
        /// "Oil changed on pump" with message "Oil changed" gives true.
        /// </summary>
        public bool IsLastEvent(int CategoryID, string message)
        {
            IDataReader dr = null;
            string strMessage = string.Empty;
            // If the parent lookup finds no row, node_id = NULL matches nothing. strMessage then
            // stays empty, and the result is true only when message is empty.
            _sSQL = $"SELECT event_desc FROM tbl_mast_events WHERE node_id=(SELECT node_parentid FROM tbl_mast_nodes WHERE node_id = {CategoryID}) ORDER BY event_date DESC;";
            try
            {
                dr = ExecuteReader(_sSQL);
                // Only the first row, the newest by event_date, is read. The order among events
                // with the same timestamp is not defined by the query.
                if (dr.Read())
                {
                    strMessage = dr["event_desc"].ToString();
                }
            }
            catch (Exception ex) { throw ex; }
            finally { if (dr != null) { dr.Close(); } }
            // A null message makes string.Contains throw ArgumentNullException here, after the
            // reader has been closed.
            return strMessage.Contains(message);
        }

        /// <summary>
        /// Same parent-node lookup, but compares the newest event's nar_id with message_id. When
        /// there are no events, nar_id stays 0, so a message_id of 0 returns true.
        /// </summary>
        public bool IsLastEvent(int CategoryID, int message_id)
        {
            IDataReader dr = null;
            int nar_id = 0;
            _sSQL = $"SELECT nar_id FROM tbl_mast_events WHERE node_id=(SELECT node_parentid FROM tbl_mast_nodes WHERE node_id = {CategoryID}) ORDER BY event_date DESC;";
            try
            {
                dr = ExecuteReader(_sSQL);
                if (dr.Read())
                {
                    // A NULL nar_id would give empty text here, and Convert.ToInt32 would then
                    // throw FormatException.
                    nar_id = Convert.ToInt32(dr["nar_id"].ToString());
                }
            }
            catch (Exception ex) { throw ex; }
            finally { if (dr != null) { dr.Close(); } }

            return nar_id == message_id;
        }

        /// <summary>
        /// Counts the parent node's events whose description matches message with LIKE. Without
        /// wildcards this is a whole-string match. Any % or _ in message act as wildcards, for
        /// example "Oil%" counts every description starting with Oil.
        /// </summary>
        public int GetEventCount(int CategoryID, string message)
        {
            IDataReader dr = null;
            int count = 0;
            // A null message interpolates as nothing, so the query counts only events with an
            // empty description.
            _sSQL = $"SELECT COUNT(event_id) as event_count FROM tbl_mast_events WHERE node_id=(SELECT node_parentid FROM tbl_mast_nodes WHERE node_id = {CategoryID}) AND event_desc like '{message?.Replace("'", "''")}';";
            try
            {
                dr = ExecuteReader(_sSQL);
                if (dr.Read())
                {
                    count = Convert.ToInt32(dr["event_count"].ToString());
                }
            }
            catch (Exception ex) { throw ex; }
            finally { if (dr != null) { dr.Close(); } }
            return count;
        }

        /// <summary>
        /// Splits messages into narrative ones, whose DefaultMessageNumber is not UserEvent's
        /// numeric value, and user ones, and joins each group's numbers into a comma list.
        /// GetHashCode on an int-based enum returns its underlying value.
        /// </summary>
        public int GetEventCount(List<Narration.Narrative> messages)
        {
            string NarMsgNumbers = string.Join(",", messages.Where(m => m.DefaultMessageNumber != Narration.NarrativeBusinessLogic.NarraEnumId.UserEvent.GetHashCode()).Select(m => m.DefaultMessageNumber.ToString()));
            string UserMsgId = string.Join(",", messages.Where(m => m.DefaultMessageNumber == Narration.NarrativeBusinessLogic.NarraEnumId.UserEvent.GetHashCode()).Select(m => m.Id.ToString()));
            IDataReader dr = null;
            int count = 0;
            try
            {
                // An empty list is skipped because in() with nothing inside is not valid SQL. An
                // empty messages list returns 0 without querying.
                if (NarMsgNumbers.Length > 0)
                {
                    _sSQL = $"SELECT COUNT(event_id) as event_count FROM tbl_mast_events WHERE nar_id in({NarMsgNumbers});";
                    dr = ExecuteReader(_sSQL);
                    if (dr.Read())
                    {
                        count = Convert.ToInt32(dr["event_count"].ToString());
                    }
                    dr.Close();
                }
                // The user-message query runs only when the narrative count is 0, so the result
                // comes from one query and is never a sum. Example: nar_id in(3,7) finds 5 rows,
                // so 5 is returned and message_id in(42) is never queried.
                if (count == 0 && UserMsgId.Length > 0)
                {
                    _sSQL = $"SELECT COUNT(event_id) as event_count FROM tbl_mast_events WHERE message_id in({UserMsgId});";
                    dr = ExecuteReader(_sSQL);
                    if (dr.Read())
                    {
                        count = Convert.ToInt32(dr["event_count"].ToString());
                    }
                    // The reader is closed after each query because dr is reassigned for the
                    // second one.
                    dr.Close();
                }
                return count;
            }
            catch (Exception ex) { throw ex; }
            finally { if (dr != null) { dr.Close(); } }
        }
        
        /// <summary>
        /// Returns the Event for EventID, or null when no row exists. status and nar_id are read
        /// unconditionally, so a NULL in either would throw FormatException.
        /// </summary>
        public Event GetEvent(int EventID)
        {
            IDataReader dr = null;
            Event EventInfo = null;

            _sSQL = string.Format("select event_id, node_id, event_date, event_desc, status, nar_id, message_folder_id, message_id from tbl_mast_events where event_id={0};", EventID);

            try
            {
                dr = ExecuteReader(_sSQL);

                if (dr.Read())
                {
                    EventInfo = new Event();

                    EventInfo.EventID = Convert.ToInt32(dr["event_id"].ToString());
                    EventInfo.NodeID = Convert.ToInt32(dr["node_id"].ToString());
                    // The timestamp goes through its string form and is parsed by
                    // Convert.ToDateTime with the current culture.
                    EventInfo.EventDateTime = Convert.ToDateTime(dr["event_date"].ToString());
                    EventInfo.EventDescription = dr["event_desc"].ToString();
                    EventInfo.Status = Convert.ToInt32(dr["status"].ToString());
                    EventInfo.NarrativeId = Convert.ToInt32(dr["nar_id"].ToString());
                    // A NULL column value gives DBNull, whose ToString is empty, so a length of 0
                    // leaves FolderID without a value.
                    if (dr["message_folder_id"].ToString().Length > 0)
                        EventInfo.FolderID = Convert.ToInt32(dr["message_folder_id"].ToString());
                    if (dr["message_id"].ToString().Length > 0)
                        EventInfo.MessageID = Convert.ToInt32(dr["message_id"].ToString());
                }

                return EventInfo;
            }//try
            catch (Exception ex) { throw ex; }
            
            finally {if (dr != null) { dr.Close(); } }
        }//GetEvent

        /// <summary>
        /// Same mapping as GetEvent, for every event of one node, newest first. It returns an empty
        /// list when the node has none.
        /// </summary>
        public List<Event> GetEventsByDate(int NodeID)
        {
            IDataReader dr = null;
            List<Event> EventSet = new List<Event>();

            _sSQL = string.Format("select event_id, node_id, event_date, event_desc, status, nar_id, message_folder_id, message_id from tbl_mast_events where node_id={0} ORDER BY event_date DESC;", NodeID);

            try
            {
                dr = ExecuteReader(_sSQL);

                while (dr.Read())
                {
                    Event EventInfo = new Event();

                    EventInfo.EventID = Convert.ToInt32(dr["event_id"].ToString());
                    EventInfo.NodeID = Convert.ToInt32(dr["node_id"].ToString());
                    EventInfo.EventDateTime = Convert.ToDateTime(dr["event_date"].ToString());
                    EventInfo.EventDescription = dr["event_desc"].ToString();
                    EventInfo.Status = Convert.ToInt32(dr["status"].ToString());
                    EventInfo.NarrativeId = Convert.ToInt32(dr["nar_id"].ToString());
                    if (dr["message_folder_id"].ToString().Length > 0)
                        EventInfo.FolderID = Convert.ToInt32(dr["message_folder_id"].ToString());
                    if (dr["message_id"].ToString().Length > 0)
                        EventInfo.MessageID = Convert.ToInt32(dr["message_id"].ToString());
                    EventSet.Add(EventInfo);
                }

                return EventSet;
            }//try
            catch (Exception ex) { throw ex; }

            finally { if (dr != null) { dr.Close(); } }
        }//GetEventsByDate

        /// <summary>
        /// On SQLite, columns missing from older device schemas are selected as constant null so
        /// the mapping below can read all eight names. The version checks run in ascending order,
        /// so the highest threshold that is met decides the query. Example: SQLiteVersion 15
        /// selects real status and nar_id and null message columns.
        /// </summary>
        public List<Event> GetEvents(int NodeID)
        {
            IDataReader dr = null;
            List<Event> EventSet = new List<Event>();

            if(_Database.DbType == Database.DAShared.DbTypes.SQLite)
            {
                _sSQL = string.Format("SELECT event_id, node_id, event_date, event_desc, null as status, null as nar_id, null as message_folder_id, null as message_id FROM tbl_mast_events WHERE node_id={0};", NodeID);
                // When PcInformationFromDeviceDB is null, the lifted comparison is false. The
                // query that selects all four columns as null is then kept.
                if (UltraWave_Suite.Base_Classes.BLShared.PcInformationFromDeviceDB?.SQLiteVersion >= 14)
                {
                    _sSQL = string.Format("SELECT event_id, node_id, event_date, event_desc, status, null as nar_id, null as message_folder_id, null as message_id FROM tbl_mast_events WHERE node_id={0};", NodeID);
                }
                if (UltraWave_Suite.Base_Classes.BLShared.PcInformationFromDeviceDB?.SQLiteVersion >= 15)
                {
                    _sSQL = string.Format("SELECT event_id, node_id, event_date, event_desc, status, nar_id, null as message_folder_id, null as message_id FROM tbl_mast_events WHERE node_id={0};", NodeID);
                }
                if (UltraWave_Suite.Base_Classes.BLShared.PcInformationFromDeviceDB?.SQLiteVersion >= 19)
                {
                    _sSQL = string.Format("SELECT event_id, node_id, event_date, event_desc, status, nar_id, message_folder_id, message_id FROM tbl_mast_events WHERE node_id={0};", NodeID);
                }
            }
            else
            {
                // Other database types always have all columns, so the full select is used. Row
                // order is not specified.
                _sSQL = string.Format("SELECT event_id, node_id, event_date, event_desc, status, nar_id, message_folder_id, message_id FROM tbl_mast_events WHERE node_id={0};", NodeID);
            }

            try
            {
                dr = ExecuteReader(_sSQL);

                while (dr.Read())
                {
                    Event EventInfo = new Event();

                    EventInfo.EventID = Convert.ToInt32(dr["event_id"].ToString());
                    EventInfo.NodeID = Convert.ToInt32(dr["node_id"].ToString());
                    EventInfo.EventDateTime = Convert.ToDateTime(dr["event_date"].ToString());
                    EventInfo.EventDescription = dr["event_desc"].ToString();
                    // Unlike the other readers, status and nar_id are guarded here because the
                    // SQLite variants can return them as null. When they are null, the Event keeps
                    // its defaults.
                    if (dr["status"].ToString().Length > 0)
                        EventInfo.Status = Convert.ToInt32(dr["status"].ToString());
                    if (dr["nar_id"].ToString().Length > 0)
                        EventInfo.NarrativeId = Convert.ToInt32(dr["nar_id"].ToString());
                    if (dr["message_folder_id"].ToString().Length > 0)
                        EventInfo.FolderID = Convert.ToInt32(dr["message_folder_id"].ToString());
                    if (dr["message_id"].ToString().Length > 0)
                        EventInfo.MessageID = Convert.ToInt32(dr["message_id"].ToString());
                    EventSet.Add(EventInfo);
                }

                return EventSet;
            }//try
            catch (Exception ex) { throw ex; }

            finally { if (dr != null) { dr.Close(); } }
        }//GetEvents

        /// <summary>
        /// Filter is appended verbatim after the node condition. Example: "AND status=1 ORDER BY
        /// event_date" gives "... where node_id=5 AND status=1 ORDER BY event_date;". It must
        /// therefore begin with AND, OR, ORDER BY or similar, or be empty.
        /// </summary>
        public List<Event> GetEvents(int NodeID, string Filter)
        {
            IDataReader dr = null;
            List<Event> EventSet = new List<Event>();

            _sSQL = string.Format("select event_id, node_id, event_date, event_desc, status, nar_id, message_folder_id, message_id from tbl_mast_events where node_id={0} {1};", NodeID, Filter);

            try
            {
                dr = ExecuteReader(_sSQL);

                while (dr.Read())
                {
                    Event EventInfo = new Event();

                    EventInfo.EventID = Convert.ToInt32(dr["event_id"].ToString());
                    EventInfo.NodeID = Convert.ToInt32(dr["node_id"].ToString());
                    EventInfo.EventDateTime = Convert.ToDateTime(dr["event_date"].ToString());
                    EventInfo.EventDescription = dr["event_desc"].ToString();
                    EventInfo.Status = Convert.ToInt32(dr["status"].ToString());
                    EventInfo.NarrativeId = Convert.ToInt32(dr["nar_id"].ToString());
                    if (dr["message_folder_id"].ToString().Length > 0)
                        EventInfo.FolderID = Convert.ToInt32(dr["message_folder_id"].ToString());
                    if (dr["message_id"].ToString().Length > 0)
                        EventInfo.MessageID = Convert.ToInt32(dr["message_id"].ToString());
                    EventSet.Add(EventInfo);
                }

                return EventSet;
            }//try
            catch (Exception ex) { throw ex; }

            finally { if (dr != null) { dr.Close(); } }
        }//GetEvents   

        /// <summary>
        /// Reads every event of every node in the current schema, in unspecified order, with the
        /// same unguarded mapping of status and nar_id as GetEvent.
        /// </summary>
        public List<Event> GetAllEvents()
        {
            IDataReader dr = null;
            List<Event> EventSet = new List<Event>();

            _sSQL = "select event_id, node_id, event_date, event_desc, status, nar_id, message_folder_id, message_id from tbl_mast_events;";

            try
            {
                dr = ExecuteReader(_sSQL);

                while (dr.Read())
                {
                    Event EventInfo = new Event();

                    EventInfo.EventID = Convert.ToInt32(dr["event_id"].ToString());
                    EventInfo.NodeID = Convert.ToInt32(dr["node_id"].ToString());
                    EventInfo.EventDateTime = Convert.ToDateTime(dr["event_date"].ToString());
                    EventInfo.EventDescription = dr["event_desc"].ToString();
                    EventInfo.Status = Convert.ToInt32(dr["status"].ToString());
                    EventInfo.NarrativeId = Convert.ToInt32(dr["nar_id"].ToString());
                    if (dr["message_folder_id"].ToString().Length > 0)
                        EventInfo.FolderID = Convert.ToInt32(dr["message_folder_id"].ToString());
                    if (dr["message_id"].ToString().Length > 0)
                        EventInfo.MessageID = Convert.ToInt32(dr["message_id"].ToString());
                    EventSet.Add(EventInfo);
                }

                return EventSet;
            }//try
            catch (Exception ex) { throw ex; }

            finally { if (dr != null) { dr.Close(); } }
        }//GetAllEvents
   
        /// <summary>
        /// With WithChildNodeEvents set, it gets node id strings from
        /// Node.NodeBusinessLogic.RetrieveIDs and queries them all at once. Otherwise it delegates
        /// to GetEvents(int), which includes the SQLite column handling.
        /// </summary>
        public List<Event> GetEvents(int NodeID, bool WithChildNodeEvents)
        {
            List<Event> EventSet;

            try
            {               
                if (WithChildNodeEvents)
                {
                    EventSet = new List<Event>();
                    List<string> AllNodeIDs = Node.NodeBusinessLogic.RetrieveIDs(NodeID);

                    // The guard avoids calling the array overload with no ids, which would build
                    // an empty in () list. An empty list is returned instead.
                    if (AllNodeIDs.Count > 0)
                        EventSet = GetEvents(AllNodeIDs.ToArray());

                    return EventSet;
                }
                else
                    return GetEvents(NodeID);              
            }
            catch (Exception ex) { throw ex; }           
        }//GetEvents

        /// <summary>
        /// Joins the ids with commas into an IN list, for example {"4","9"} becomes in (4,9). The
        /// strings are inserted as given. This overload has no SQLite column fallback, so all eight
        /// columns must exist.
        /// </summary>
        public List<Event> GetEvents(string[] NodeIDs)
        {
            IDataReader dr = null;
            List<Event> EventSet = new List<Event>();

            _sSQL = string.Format("select event_id, node_id, event_date, event_desc, status, nar_id, message_folder_id, message_id from tbl_mast_events where node_id in ({0});", string.Join(",", NodeIDs));

            try
            {
                dr = ExecuteReader(_sSQL);

                while (dr.Read())
                {
                    Event EventInfo = new Event();

                    EventInfo.EventID = Convert.ToInt32(dr["event_id"].ToString());
                    EventInfo.NodeID = Convert.ToInt32(dr["node_id"].ToString());
                    EventInfo.EventDateTime = Convert.ToDateTime(dr["event_date"].ToString());
                    EventInfo.EventDescription = dr["event_desc"].ToString();
                    EventInfo.Status = Convert.ToInt32(dr["status"].ToString());
                    EventInfo.NarrativeId = Convert.ToInt32(dr["nar_id"].ToString());
                    if (dr["message_folder_id"].ToString().Length > 0)
                        EventInfo.FolderID = Convert.ToInt32(dr["message_folder_id"].ToString());
                    if (dr["message_id"].ToString().Length > 0)
                        EventInfo.MessageID = Convert.ToInt32(dr["message_id"].ToString());
                    EventSet.Add(EventInfo);
                }

                return EventSet;
            }//try
            catch (Exception ex) { throw ex; }

            finally { if (dr != null) { dr.Close(); } }
        }//GetEvents

        /// <summary>
        /// Returns the Events for the given Node in a specific schema
        /// </summary>
        /// <param name="schema_code">Schema Name</param>
        /// <param name="NodeID">NodeID to get the Events</param>
        /// <returns>List of Events</returns>
        public List<Event> GetEvents(string schema_code, int NodeID)
        {
            // Reads one node's events from the named schema instead of the session schema. Like
            // GetEvents(int), it guards status and nar_id against NULL.
            IDataReader dr = null;
            List<Event> EventSet = new List<Event>();

            // Embedded double quotes are doubled so the name stays one quoted identifier, for
            // example my"schema becomes "my""schema". Quoting also keeps the schema name's letter
            // case exactly as given.
            string schema = schema_code?.Replace("\"", "\"\"");
            _sSQL = $@"SELECT event_id, node_id, event_date, event_desc, status, nar_id, message_folder_id, message_id FROM ""{schema}"".tbl_mast_events WHERE node_id={NodeID};";

            try
            {
                dr = ExecuteReader(_sSQL);

                while (dr.Read())
                {
                    Event EventInfo = new Event();

                    EventInfo.EventID = Convert.ToInt32(dr["event_id"].ToString());
                    EventInfo.NodeID = Convert.ToInt32(dr["node_id"].ToString());
                    EventInfo.EventDateTime = Convert.ToDateTime(dr["event_date"].ToString());
                    EventInfo.EventDescription = dr["event_desc"].ToString();
                    // The same NULL guards as the SQLite path, so a row with NULL status or nar_id
                    // maps to the Event defaults instead of throwing.
                    if (dr["status"].ToString().Length > 0)
                        EventInfo.Status = Convert.ToInt32(dr["status"].ToString());
                    if (dr["nar_id"].ToString().Length > 0)
                        EventInfo.NarrativeId = Convert.ToInt32(dr["nar_id"].ToString());
                    if (dr["message_folder_id"].ToString().Length > 0)
                        EventInfo.FolderID = Convert.ToInt32(dr["message_folder_id"].ToString());
                    if (dr["message_id"].ToString().Length > 0)
                        EventInfo.MessageID = Convert.ToInt32(dr["message_id"].ToString());
                    EventSet.Add(EventInfo);
                }

                return EventSet;
            }//try
            catch (Exception ex) { throw ex; }

            finally { if (dr != null) { dr.Close(); } }
        }//GetEvents

        #endregion
    }//EventDataAccess
}//UltraWave_Suite.Event
