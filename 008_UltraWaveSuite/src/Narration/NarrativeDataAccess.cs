/*
 * Runs the SQL of the messaging system against the current data folder through the DataAccess
 * base. It creates or upgrades both tables, seeds the default folder and default messages, and
 * reads, inserts, renames and deletes folders and messages. ReadFolder and ReadMessage turn rows
 * into Folder and Narrative objects. Each update and delete in the SQL also skips default rows, so
 * the seeded folder and messages stay unchanged even when a caller skips its own check. Inserts
 * return the new id through RETURNING.
 */
using System;
using System.Collections.Generic;
using System.Data;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.Narration
{
    /// <summary>
    /// Data access of the message folders (tbl_mast_message_folders) and their messages
    /// (tbl_mast_event_narratives, whose columns NarrativeMapper reads as well).
    /// </summary>
    public class NarrativeDataAccess : DataAccess
    {
        /// <summary>
        /// Column list shared by GetMessages and GetDefaultMessage; ReadMessage reads these names,
        /// so the two have to stay in step.
        /// </summary>
        private const string MessageColumns = "nar_id, folder_id, nar_message, nar_order, nar_number, nar_is_default";

        #region Create Table
        /// <summary>
        /// Creates what is missing of the messaging system in the current schema: both tables,
        /// the folder columns of older narrative tables, and the default folder with its messages.
        /// </summary>
        public bool CreateDatabaseObjects()
        {
            // IF NOT EXISTS lets this run on every upgrade without failing, and an existing
            // narrative table is left as it is. A newly created narrative table also lacks
            // folder_id and nar_is_default, so the checks below complete new and older tables
            // alike.
            string sql =
                "CREATE SEQUENCE IF NOT EXISTS seq_message_folders INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_message_folders (" +
                " folder_id integer NOT NULL DEFAULT nextval('seq_message_folders'::regclass)," +
                " folder_name character varying(100) NOT NULL," +
                " folder_order integer DEFAULT 0," +
                " is_default boolean DEFAULT false," +
                " uid uuid," +
                " active boolean DEFAULT true," +
                " CONSTRAINT pk_message_folders PRIMARY KEY (folder_id));" +
                "CREATE SEQUENCE IF NOT EXISTS seq_narav_id INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_event_narratives (" +
                " nar_id integer NOT NULL DEFAULT nextval('seq_narav_id'::regclass)," +
                " nar_message character varying(256) NOT NULL," +
                " uid uuid," +
                " active boolean DEFAULT true," +
                " nar_order integer," +
                " nar_number integer," +
                " nar_is_device_message boolean DEFAULT true," +
                " CONSTRAINT pk_mast_narratives PRIMARY KEY (nar_id));";
            ExecuteSQL(sql);

            sql = string.Empty;
            // Each missing piece adds its own statement, so a table that already has some of them
            // gets only the rest.
            if (!ColumnExist("tbl_mast_event_narratives", "folder_id"))
                sql += "ALTER TABLE tbl_mast_event_narratives ADD COLUMN folder_id integer;";
            if (!ColumnExist("tbl_mast_event_narratives", "nar_is_default"))
                sql += "ALTER TABLE tbl_mast_event_narratives ADD COLUMN nar_is_default boolean DEFAULT false;";
            // The foreign key is looked up by name in the session schema; ON DELETE CASCADE
            // removes a folder's messages along with it.
            if (_Database.Scalar("SELECT 1 FROM information_schema.table_constraints WHERE table_schema = @s AND table_name = 'tbl_mast_event_narratives' AND constraint_name = 'fk_narrative_folder';", "s", DAShared.SessionSchema) == null)
                sql += "ALTER TABLE tbl_mast_event_narratives ADD CONSTRAINT fk_narrative_folder FOREIGN KEY (folder_id) REFERENCES tbl_mast_message_folders (folder_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE;";
            // Nothing is run when the table is already complete.
            if (sql != string.Empty)
                ExecuteSQL(sql);

            // Runs after the folder column and key exist, because default messages are inserted
            // with a folder_id.
            AddDefaultMessages();
            return true;
        }

        /// <summary>The default folder and, in it, each default message that is not there yet.</summary>
        private void AddDefaultMessages()
        {
            // Takes the first active default folder by id; a new one, with order 0, is created
            // only when none exists.
            int? folderId = DbParams.ToInt(_Database.Scalar("SELECT folder_id FROM tbl_mast_message_folders WHERE is_default = true AND active = true ORDER BY folder_id LIMIT 1;"));
            if (folderId == null)
            {
                folderId = InsertFolder(NarrativeBusinessLogic.DefaultFolderName, 0, true);
            }
            int order = 1;
            foreach (NarrativeBusinessLogic.NarraEnumId number in NarrativeBusinessLogic.DefaultMessageNumbers)
            {
                // A default message counts as present by its number alone, in any folder and
                // whether active or not, so it is never seeded twice.
                object found = _Database.Scalar("SELECT nar_id FROM tbl_mast_event_narratives WHERE nar_number = @n AND nar_is_default = true;", "n", (int)number);
                if (found == null)
                {
                    InsertMessage(folderId, NarrativeBusinessLogic.BuiltInText(number), order, (int)number, true);
                }
                // The order advances for present messages too, so a missing one gets its own
                // position: if only Redundancy is missing, it is inserted with order 5.
                order++;
            }
        }

        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            string s = DAShared.CurrentSchema;
            // The keys this module expects in the current schema: both primary keys and the folder
            // foreign key.
            return new List<TableConstraint>()
            {
                new TableConstraint(s, "tbl_mast_message_folders", "pk_message_folders", TableConstraint.ConstraintType.PrimaryKey, "folder_id"),
                new TableConstraint(s, "tbl_mast_event_narratives", "pk_mast_narratives", TableConstraint.ConstraintType.PrimaryKey, "nar_id"),
                new TableConstraint(s, "tbl_mast_event_narratives", "fk_narrative_folder", "folder_id", "tbl_mast_message_folders", "folder_id"),
            };
        }
        #endregion

        #region Folders
        private Folder ReadFolder(IDataReader dr)
        {
            Folder folder = new Folder();
            folder.Id = Convert.ToInt32(dr["folder_id"]);
            folder.Name = dr["folder_name"].ToString();
            folder.Order = DbParams.ToInt(dr["folder_order"]);
            // A NULL is_default reads as a user folder.
            folder.IsDefault = dr["is_default"] != DBNull.Value && Convert.ToBoolean(dr["is_default"]);
            return folder;
        }

        public List<Folder> GetFolders(bool WithDefaultFolders)
        {
            List<Folder> folders = new List<Folder>();
            // Folders with the same order are listed by id; without default folders, the query
            // keeps only rows with is_default = false.
            string sql = "SELECT folder_id, folder_name, folder_order, is_default FROM tbl_mast_message_folders WHERE active = true" +
                         (WithDefaultFolders ? "" : " AND is_default = false") + " ORDER BY folder_order, folder_id;";
            using (IDataReader dr = _Database.Reader(sql))
            {
                while (dr.Read())
                    folders.Add(ReadFolder(dr));
            }
            return folders;
        }

        public Folder GetFolder(string FolderName)
        {
            // When names repeat, the folder with the lowest id is returned; null when none
            // matches.
            using (IDataReader dr = _Database.Reader("SELECT folder_id, folder_name, folder_order, is_default FROM tbl_mast_message_folders WHERE active = true AND folder_name = @name ORDER BY folder_id LIMIT 1;", "name", FolderName))
            {
                return dr.Read() ? ReadFolder(dr) : null;
            }
        }

        public int? InsertFolder(string FolderName, int Order, bool IsDefault)
        {
            // A new uid is generated for each folder; the id comes back from RETURNING folder_id.
            return DbParams.ToInt(_Database.Scalar("INSERT INTO tbl_mast_message_folders (folder_name, folder_order, is_default, uid, active) VALUES (@name, @ord, @def, @uid, true) RETURNING folder_id;",
                "name", FolderName, "ord", Order, "def", IsDefault, "uid", Guid.NewGuid()));
        }

        public bool UpdateFolderName(int FolderID, string FolderName)
        {
            // True only when a row changed: an unknown id or a default folder gives false.
            return _Database.Run("UPDATE tbl_mast_message_folders SET folder_name = @name WHERE folder_id = @id AND is_default = false;", "name", FolderName, "id", FolderID) > 0;
        }

        /// <summary>Deletes a user folder; its messages go with it (ON DELETE CASCADE).</summary>
        public bool DeleteFolder(int FolderID)
        {
            // A default folder or an unknown id deletes nothing and gives false.
            return _Database.Run("DELETE FROM tbl_mast_message_folders WHERE folder_id = @id AND is_default = false;", "id", FolderID) > 0;
        }

        public int GetNextFolderOrderNumber()
        {
            // Counts every folder, default and inactive ones too: orders 0, 1 and 4 give 5, and an
            // empty table gives 1.
            return Convert.ToInt32(_Database.Scalar("SELECT COALESCE(MAX(folder_order), 0) + 1 FROM tbl_mast_message_folders;"));
        }
        #endregion

        #region Messages
        private Narrative ReadMessage(IDataReader dr)
        {
            // A NULL nar_number or nar_order becomes 0, and a NULL nar_is_default reads as false.
            return new Narrative(DbParams.ToInt(dr["folder_id"]),
                                 Convert.ToInt32(dr["nar_id"]),
                                 dr["nar_message"].ToString(),
                                 DbParams.ToInt(dr["nar_number"]) ?? 0,
                                 DbParams.ToInt(dr["nar_order"]) ?? 0,
                                 dr["nar_is_default"] != DBNull.Value && Convert.ToBoolean(dr["nar_is_default"]));
        }

        public List<Narrative> GetMessages(int FolderID)
        {
            List<Narrative> messages = new List<Narrative>();
            // Only active messages, in their stored order, with ties broken by id.
            using (IDataReader dr = _Database.Reader("SELECT " + MessageColumns + " FROM tbl_mast_event_narratives WHERE active = true AND folder_id = @id ORDER BY nar_order, nar_id;", "id", FolderID))
            {
                while (dr.Read())
                    messages.Add(ReadMessage(dr));
            }
            return messages;
        }

        public Narrative GetDefaultMessage(int Number)
        {
            // The lowest id wins when the same default number is stored more than once.
            using (IDataReader dr = _Database.Reader("SELECT " + MessageColumns + " FROM tbl_mast_event_narratives WHERE active = true AND nar_is_default = true AND nar_number = @n ORDER BY nar_id LIMIT 1;", "n", Number))
            {
                return dr.Read() ? ReadMessage(dr) : null;
            }
        }

        public int? InsertMessage(int? FolderID, string Message, int Order, int Number, bool IsDefault)
        {
            // nar_is_device_message is true for every number except DataNotCollected: a user
            // message (0) or SafetyRisk (2) gives true, DataNotCollected (1) gives false.
            return DbParams.ToInt(_Database.Scalar("INSERT INTO tbl_mast_event_narratives (folder_id, nar_message, uid, active, nar_order, nar_number, nar_is_device_message, nar_is_default) " +
                "VALUES (@folder, @msg, @uid, true, @ord, @num, @device, @def) RETURNING nar_id;",
                "folder", FolderID, "msg", Message, "uid", Guid.NewGuid(), "ord", Order, "num", Number,
                "device", Number != NarrativeBusinessLogic.NarraEnumId.DataNotCollected.GetHashCode(), "def", IsDefault));
        }

        public bool UpdateMessage(int MessageID, string Message)
        {
            return _Database.Run("UPDATE tbl_mast_event_narratives SET nar_message = @msg WHERE nar_id = @id AND nar_is_default = false;", "msg", Message, "id", MessageID) > 0;
        }

        public bool DeleteMessage(int MessageID)
        {
            // Default messages are never deleted here; the result is false for them or for an
            // unknown id.
            return _Database.Run("DELETE FROM tbl_mast_event_narratives WHERE nar_id = @id AND nar_is_default = false;", "id", MessageID) > 0;
        }

        /// <summary>Removes the user messages of a folder (before they are replaced).</summary>
        public int DeleteMessages(int FolderID)
        {
            // Returns how many user messages were removed, or 0 for a folder without any.
            return _Database.Run("DELETE FROM tbl_mast_event_narratives WHERE folder_id = @id AND nar_is_default = false;", "id", FolderID);
        }
        #endregion
    }
}
