/*
 * Reads and writes login users in the PostgreSQL table tbl_mast_usermaster, and each user's lists
 * of owned sensor soft ids in tbl_mast_userowned_sensors, through the _Database helper from
 * DataAccess. Every statement is SQL text with named parameters: _Database.P(name) gives the
 * placeholder, and the trailing arguments alternate name and value. The user queries share the
 * Columns list and the Read mapper through ReadAll, so a column added to one must be added to the
 * other. CreateDatabaseObjects has to run before the user queries, because it creates the sequence
 * and table they use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.Login
{
    /// <summary>
    /// Data access of the login users (tbl_mast_usermaster) and of the sensors each user owns
    /// (tbl_mast_userowned_sensors, created with the system configuration).
    /// </summary>
    public class LoginUserDataAccess : DataAccess
    {
        /// <summary>
        /// The ten columns every user SELECT returns, under the names Read looks up; uid and active
        /// are not listed, so they never reach a LoginUser.
        /// </summary>
        private const string Columns = "user_id, user_displayname, user_name, user_password, is_system, is_active, is_admin, has_read, has_write, is_remoteteam";

        /// <summary>
        /// Creates the id sequence and the user table in one batch. The IF NOT EXISTS clauses let
        /// it run on an existing database without failing. user_id defaults to the sequence's next
        /// value, so inserts leave it out. uq_username applies to every row, whatever its active
        /// flag.
        /// </summary>
        public bool CreateDatabaseObjects()
        {
            return ExecuteSQL(
                "CREATE SEQUENCE IF NOT EXISTS seq_usermaster INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_usermaster (" +
                " user_id integer NOT NULL DEFAULT nextval('seq_usermaster'::regclass)," +
                " user_displayname character varying(100)," +
                " user_name character varying(50) NOT NULL," +
                " user_password character varying(100)," +
                " is_system boolean DEFAULT false," +
                " is_active boolean DEFAULT true," +
                " is_admin boolean DEFAULT false," +
                " has_read boolean DEFAULT true," +
                " has_write boolean DEFAULT false," +
                " is_remoteteam boolean DEFAULT false," +
                " uid uuid," +
                " active boolean DEFAULT true," +
                " CONSTRAINT pk_usermaster PRIMARY KEY (user_id)," +
                " CONSTRAINT uq_username UNIQUE (user_name));");
        }

        /// <summary>
        /// Returns only the primary key pk_usermaster on user_id of tbl_mast_usermaster, in
        /// DAShared.CurrentSchema; the unique constraint on user_name is not in the list.
        /// </summary>
        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            return new List<TableConstraint>()
            {
                new TableConstraint(DAShared.CurrentSchema, "tbl_mast_usermaster", "pk_usermaster", TableConstraint.ConstraintType.PrimaryKey, "user_id"),
            };
        }

        /// <summary>
        /// Maps the reader's current row to a LoginUser by column name, so the reader must carry
        /// every column in Columns. Text columns go through ToString, so a NULL display name or
        /// password becomes an empty string, because DBNull.ToString() is empty. Convert.ToBoolean
        /// on a NULL flag throws InvalidCastException. The flags have defaults but no NOT NULL, so
        /// only an explicit NULL reaches that case.
        /// </summary>
        private static LoginUser Read(IDataReader dr)
        {
            return new LoginUser()
            {
                UserID = Convert.ToInt32(dr["user_id"]),
                UserDisplayName = dr["user_displayname"].ToString(),
                UserName = dr["user_name"].ToString(),
                Password = dr["user_password"].ToString(),
                IsSystem = Convert.ToBoolean(dr["is_system"]),
                IsActive = Convert.ToBoolean(dr["is_active"]),
                IsAdmin = Convert.ToBoolean(dr["is_admin"]),
                HasReadRights = Convert.ToBoolean(dr["has_read"]),
                HasWriteRights = Convert.ToBoolean(dr["has_write"]),
                IsRemoteTeam = Convert.ToBoolean(dr["is_remoteteam"])
            };
        }

        /// <summary>
        /// Runs a query and maps each row with Read, in the order the database returns the rows;
        /// nameValues go unchanged to _Database.Reader. The using block disposes the reader even
        /// when Read throws. No rows give an empty list, which the single-user lookups turn into
        /// null through FirstOrDefault.
        /// </summary>
        private List<LoginUser> ReadAll(string sql, params object[] nameValues)
        {
            List<LoginUser> users = new List<LoginUser>();
            using (IDataReader dr = _Database.Reader(sql, nameValues))
            {
                while (dr.Read())
                {
                    users.Add(Read(dr));
                }
            }
            return users;
        }

        /// <summary>
        /// Loads the whole matching row through RetrieveLoginUser and only checks whether one was
        /// found.
        /// </summary>
        public bool LoginUserExists(string UserName, string Password)
        {
            return RetrieveLoginUser(UserName, Password) != null;
        }

        /// <summary>
        /// Matches the user name and the stored password text exactly, both passed as parameters;
        /// PostgreSQL's varchar equality is case-sensitive under the usual collations. The row
        /// filter is on the active column, while is_active is only read into IsActive. uq_username
        /// allows at most one row, so FirstOrDefault gives that user or null.
        /// </summary>
        public LoginUser RetrieveLoginUser(string UserName, string Password)
        {
            return ReadAll("SELECT " + Columns + " FROM tbl_mast_usermaster WHERE active = true AND user_name = " + _Database.P("name") + " AND user_password = " + _Database.P("pwd") + ";",
                "name", UserName, "pwd", Password).FirstOrDefault();
        }

        /// <summary>
        /// Looks up by id with no active filter, unlike the name lookup, so a row with active =
        /// false is still returned; an unknown id gives null.
        /// </summary>
        public LoginUser RetrieveLoginUser(int UserID)
        {
            return ReadAll("SELECT " + Columns + " FROM tbl_mast_usermaster WHERE user_id = " + _Database.P("id") + ";", "id", UserID).FirstOrDefault();
        }

        /// <summary>
        /// Only fixed clause text is spliced in, chosen by a bool. With false the query reads "...
        /// WHERE active = true AND is_system = false ORDER BY user_name;". With true, system rows
        /// stay in the list.
        /// </summary>
        public List<LoginUser> RetrieveAllLoginUsers(bool WithSystemUser)
        {
            return ReadAll("SELECT " + Columns + " FROM tbl_mast_usermaster WHERE active = true" + (WithSystemUser ? "" : " AND is_system = false") + " ORDER BY user_name;");
        }

        /// <summary>
        /// Scalar yields the first column of the first row, and the code treats null as no match.
        /// So true means an active row holds the name. A name held only by a row with active =
        /// false gives false here, yet uq_username still applies to it.
        /// </summary>
        public bool UserNameExists(string UserName)
        {
            return _Database.Scalar("SELECT user_id FROM tbl_mast_usermaster WHERE active = true AND user_name = " + _Database.P("name") + ";", "name", UserName) != null;
        }

        /// <summary>Saves a new user; the program's own user (LoginUserManager.CreateSystemUser) is stored as the system user.</summary>
        public bool SaveLoginUser(LoginUser CurrentUser)
        {
            // Inserts the fields and gets the sequence-generated id back through RETURNING. The
            // placeholders come from the names array in the same order as the column list, so a
            // new column needs an entry in both plus a name/value pair. is_system is set when the
            // flag is already on or when the name equals LoginUserManager.System_UserName. uid
            // gets a fresh Guid on each insert, and no method here changes it afterwards.
            object id = _Database.Scalar("INSERT INTO tbl_mast_usermaster (user_displayname, user_name, user_password, is_system, is_active, is_admin, has_read, has_write, is_remoteteam, uid) VALUES (" +
                string.Join(", ", new[] { "dn", "name", "pwd", "sys", "act", "adm", "rd", "wr", "rt", "uid" }.Select(n => _Database.P(n))) + ") RETURNING user_id;",
                "dn", CurrentUser.UserDisplayName, "name", CurrentUser.UserName, "pwd", CurrentUser.Password, "sys", CurrentUser.IsSystem || CurrentUser.UserName == LoginUserManager.System_UserName,
                "act", CurrentUser.IsActive, "adm", CurrentUser.IsAdmin, "rd", CurrentUser.HasReadRights, "wr", CurrentUser.HasWriteRights,
                "rt", CurrentUser.IsRemoteTeam, "uid", Guid.NewGuid());
            // The caller's object receives the new key, so a later UpdateLoginUser on it targets
            // the new row. Convert.ToInt32 maps a null result to 0. The method has no false path:
            // it returns true once Scalar returns.
            CurrentUser.UserID = Convert.ToInt32(id);
            return true;
        }

        /// <summary>
        /// Rewrites every editable field of the row with CurrentUser.UserID and returns whether Run
        /// reported at least one changed row. An id with no row gives false. is_system and uid are
        /// not in the SET list, so an edit cannot change them.
        /// </summary>
        public bool UpdateLoginUser(LoginUser CurrentUser)
        {
            return _Database.Run("UPDATE tbl_mast_usermaster SET user_displayname = " + _Database.P("dn") + ", user_name = " + _Database.P("name") +
                ", user_password = " + _Database.P("pwd") + ", is_active = " + _Database.P("act") + ", is_admin = " + _Database.P("adm") +
                ", has_read = " + _Database.P("rd") + ", has_write = " + _Database.P("wr") + ", is_remoteteam = " + _Database.P("rt") +
                " WHERE user_id = " + _Database.P("id") + ";",
                "dn", CurrentUser.UserDisplayName, "name", CurrentUser.UserName, "pwd", CurrentUser.Password, "act", CurrentUser.IsActive,
                "adm", CurrentUser.IsAdmin, "rd", CurrentUser.HasReadRights, "wr", CurrentUser.HasWriteRights, "rt", CurrentUser.IsRemoteTeam,
                "id", CurrentUser.UserID) > 0;
        }

        /// <summary>Deletes a user (never the system user); its owned sensor lists go with it.</summary>
        public bool DeleteLoginUser(int UserID)
        {
            // The result is Run's affected-row count: 0 gives false, both for an unknown id and
            // for the row with is_system = true.
            return _Database.Run("DELETE FROM tbl_mast_usermaster WHERE user_id = " + _Database.P("id") + " AND is_system = false;", "id", UserID) > 0;
        }

        /// <summary>The soft ids of the basic (or, with Extended, the extended) sensors the user owns.</summary>
        public List<string> UserOwnedSoftIDs(int UserID, bool Extended)
        {
            // The column name comes from two fixed strings, so Extended only switches between
            // ext_sensors and basic_sensors. A user with no row gives an empty list. A stored
            // "A1,,B2" splits to A1 and B2, because RemoveEmptyEntries drops the gap.
            object value = _Database.Scalar("SELECT " + (Extended ? "ext_sensors" : "basic_sensors") + " FROM tbl_mast_userowned_sensors WHERE user_id = " + _Database.P("id") + ";", "id", UserID);
            return value == null ? new List<string>() : value.ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// Used by SaveUserOwnedSoftIDs to choose between UPDATE and INSERT; a found owned_id means
        /// the user already has a row.
        /// </summary>
        public bool IsUserOwnedSoftIDsExists(int UserID)
        {
            return _Database.Scalar("SELECT owned_id FROM tbl_mast_userowned_sensors WHERE user_id = " + _Database.P("id") + ";", "id", UserID) != null;
        }

        /// <summary>
        /// Stores both lists as comma-joined text in one row per user; for example ["S1","S2"] is
        /// stored as "S1,S2". A null list is stored as an empty string, which UserOwnedSoftIDs
        /// reads back as an empty list. Ids must not contain commas, since reading splits on them.
        /// The result is true on every path, because Run's count is not checked.
        /// </summary>
        public bool SaveUserOwnedSoftIDs(int UserID, List<string> BasicSoftIds, List<string> ExtSoftIds)
        {
            string basic = string.Join(",", BasicSoftIds ?? new List<string>());
            string ext = string.Join(",", ExtSoftIds ?? new List<string>());
            if (IsUserOwnedSoftIDsExists(UserID))
            {
                _Database.Run("UPDATE tbl_mast_userowned_sensors SET basic_sensors = " + _Database.P("b") + ", ext_sensors = " + _Database.P("e") + " WHERE user_id = " + _Database.P("id") + ";",
                    "b", basic, "e", ext, "id", UserID);
            }
            else
            {
                _Database.Run("INSERT INTO tbl_mast_userowned_sensors (user_id, basic_sensors, ext_sensors) VALUES (" + _Database.P("id") + ", " + _Database.P("b") + ", " + _Database.P("e") + ");",
                    "id", UserID, "b", basic, "e", ext);
            }
            return true;
        }
    }
}
