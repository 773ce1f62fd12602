/*
 * Reads and writes operators in tbl_mast_operators and their links to database nodes in
 * tbl_mast_operatordatabases, through the inherited _Database with named parameters. Every
 * operator read goes through ReadAll, which builds bare Operator objects. Attached databases are
 * loaded separately by node id and turned into DatabaseNode objects by NodeBusinessLogic. Writes
 * go through Insert, which returns the key taken from the sequence or keeps a given one, and
 * through SaveAttachedDatabases, which rewrites an operator's links from scratch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Node;
using UltraWave_Suite.Views.Operator;

namespace UltraWave_Suite.Operator
{
    /// <summary>
    /// Data access of the operators (tbl_mast_operators) and of the databases each operator is
    /// attached to (tbl_mast_operatordatabases).
    /// </summary>
    public class OperatorDataAccess : DataAccess
    {
        /// <summary>
        /// These are the three columns ReadAll reads, so every query feeding ReadAll must select
        /// them under these names.
        /// </summary>
        private const string Columns = "op_id, op_name, op_active";

        public bool CreateDatabaseObjects()
        {
            // IF NOT EXISTS lets this run repeatedly. The unique (op_id, node_id) pair keeps a
            // database from being attached twice, and ON DELETE CASCADE drops an operator's links
            // when its row is deleted. op_active is the operator's own state, while active is the
            // row-level flag that every read of tbl_mast_operators here requires to be true.
            return ExecuteSQL(
                "CREATE SEQUENCE IF NOT EXISTS seq_operators INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_operators (" +
                " op_id integer NOT NULL DEFAULT nextval('seq_operators'::regclass)," +
                " op_name character varying(100) NOT NULL," +
                " op_active boolean DEFAULT true," +
                " uid uuid," +
                " active boolean DEFAULT true," +
                " CONSTRAINT pk_operators PRIMARY KEY (op_id));" +
                "CREATE SEQUENCE IF NOT EXISTS seq_operatordatabases INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_operatordatabases (" +
                " od_id integer NOT NULL DEFAULT nextval('seq_operatordatabases'::regclass)," +
                " op_id integer NOT NULL," +
                " node_id integer NOT NULL," +
                " CONSTRAINT pk_operatordatabases PRIMARY KEY (od_id)," +
                " CONSTRAINT uq_operatordatabase UNIQUE (op_id, node_id)," +
                " CONSTRAINT fk_operator FOREIGN KEY (op_id) REFERENCES tbl_mast_operators (op_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE);");
        }

        /// <summary>
        /// Describes, for the current schema, the two primary keys and the foreign key that
        /// CreateDatabaseObjects creates.
        /// </summary>
        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            string s = DAShared.CurrentSchema;
            return new List<TableConstraint>()
            {
                new TableConstraint(s, "tbl_mast_operators", "pk_operators", TableConstraint.ConstraintType.PrimaryKey, "op_id"),
                new TableConstraint(s, "tbl_mast_operatordatabases", "pk_operatordatabases", TableConstraint.ConstraintType.PrimaryKey, "od_id"),
                new TableConstraint(s, "tbl_mast_operatordatabases", "fk_operator", "op_id", "tbl_mast_operators", "op_id"),
            };
        }

        #region Read

        /// <summary>
        /// nameValues alternate a parameter name and its value, as in ("id", OperatorID). No
        /// matching row gives an empty list, which the single-row lookups turn into null through
        /// FirstOrDefault.
        /// </summary>
        private List<Operator> ReadAll(string sql, params object[] nameValues)
        {
            List<Operator> list = new List<Operator>();
            using (IDataReader dr = _Database.Reader(sql, nameValues))
            {
                while (dr.Read())
                {
                    Operator op = new Operator();
                    op.OperatorID = Convert.ToInt32(dr["op_id"]);
                    op.OperatorName = dr["op_name"].ToString();
                    op.OperatorActive = Convert.ToBoolean(dr["op_active"]);
                    list.Add(op);
                }
            }
            return list;
        }

        private void AddAttachedDatabases(Operator op)
        {
            // Needs a stored operator, because OperatorID.Value throws when the id is null.
            op.AttachedDatabases = GetAttachedDatabases(op.OperatorID.Value);
        }

        public Operator GetDefaultOperator()
        {
            // The default operator is looked up by name, so it is found only while a row with
            // BLShared.DefaultOperatorName exists and is active at row level.
            return GetOperator(BLShared.DefaultOperatorName);
        }

        public Operator GetOperator(int OperatorID)
        {
            return ReadAll("SELECT " + Columns + " FROM tbl_mast_operators WHERE active = true AND op_id = " + _Database.P("id") + ";", "id", OperatorID).FirstOrDefault();
        }

        public Operator GetOperator(int OperatorID, bool WithAttachedDatabases)
        {
            Operator op = GetOperator(OperatorID);
            if (op != null && WithAttachedDatabases)
            {
                AddAttachedDatabases(op);
            }
            return op;
        }

        /// <summary>The operator of that name (case does not matter); null when none.</summary>
        public Operator GetOperator(string OperatorName)
        {
            // With several matches, the ORDER BY makes the lowest op_id win.
            return ReadAll("SELECT " + Columns + " FROM tbl_mast_operators WHERE active = true AND lower(op_name) = lower(" + _Database.P("name") + ") ORDER BY op_id;", "name", OperatorName).FirstOrDefault();
        }

        /// <summary>The active operators, by name.</summary>
        public List<Operator> GetOperators()
        {
            // Unlike the overload below, this also leaves out operators whose op_active is false.
            return ReadAll("SELECT " + Columns + " FROM tbl_mast_operators WHERE active = true AND op_active = true ORDER BY op_name;");
        }

        /// <summary>All operators (inactive ones too), optionally with their databases; MakeActive marks them all active.</summary>
        public List<Operator> GetOperators(bool WithAttachedDatabases, bool MakeActive)
        {
            // MakeActive only changes the returned objects; nothing is written back.
            List<Operator> list = ReadAll("SELECT " + Columns + " FROM tbl_mast_operators WHERE active = true ORDER BY op_name;");
            foreach (Operator op in list)
            {
                if (WithAttachedDatabases)
                {
                    AddAttachedDatabases(op);
                }
                if (MakeActive)
                {
                    op.OperatorActive = true;
                }
            }
            return list;
        }

        public List<Operator> GetOperators(string[] OperatorIDs)
        {
            // Each string must parse as an int or Convert.ToInt32 throws. For example {"3","7"}
            // becomes {3,7}, and = ANY on the array parameter matches rows with op_id 3 or 7.
            int[] ids = OperatorIDs.Select(i => Convert.ToInt32(i)).ToArray();
            return ReadAll("SELECT " + Columns + " FROM tbl_mast_operators WHERE active = true AND op_id = ANY(" + _Database.P("ids") + ") ORDER BY op_name;", "ids", ids);
        }

        /// <summary>The operators as list rows: name, active flag and the names of their databases.</summary>
        public List<OperatorView> GetOperatorViews()
        {
            List<OperatorView> views = new List<OperatorView>();
            foreach (Operator op in GetOperators(true, false))
            {
                OperatorView view = new OperatorView();
                view.OperatorID = op.OperatorID;
                view.OperatorName = op.OperatorName;
                view.OperatorActive = op.OperatorActive;
                // Database names are joined with ", ", for example "Plant A, Plant B"; an operator
                // without databases gets an empty string.
                view.AttachedDatabases = string.Join(", ", (op.AttachedDatabases ?? new List<DatabaseNode>()).Select(d => d.NodeName));
                views.Add(view);
            }
            return views;
        }

        public List<DatabaseNode> GetAttachedDatabases(int OperatorID)
        {
            List<string> ids = new List<string>();
            using (IDataReader dr = _Database.Reader("SELECT node_id FROM tbl_mast_operatordatabases WHERE op_id = " + _Database.P("id") + " ORDER BY node_id;", "id", OperatorID))
            {
                while (dr.Read())
                {
                    ids.Add(dr["node_id"].ToString());
                }
            }
            // Node ids are collected as strings for RetrieveDatabases. Without any link an empty
            // list is returned and RetrieveDatabases is not called.
            return ids.Count == 0 ? new List<DatabaseNode>() : new NodeBusinessLogic().RetrieveDatabases(ids.ToArray());
        }

        public List<Operator> GetAttachedOperators(int DatabaseID, bool OnlyActiveOperators, IDbTransaction Trans)
        {
            // OnlyActiveOperators adds the op_active test, while the row-level active test always
            // applies; the result is ordered by name.
            return ReadAll("SELECT O.op_id, O.op_name, O.op_active FROM tbl_mast_operators O JOIN tbl_mast_operatordatabases D ON D.op_id = O.op_id WHERE O.active = true AND D.node_id = " + _Database.P("db") +
                (OnlyActiveOperators ? " AND O.op_active = true" : "") + " ORDER BY O.op_name;", "db", DatabaseID);
        }

        /// <summary>The operators attached to a database of another data folder.</summary>
        public List<Operator> GetAttachedOperators(string schema_code, int DatabaseID)
        {
            // schema_code is wrapped in double quotes with any inner quotes doubled, which is
            // PostgreSQL's quoted-identifier form, so the schema name is used exactly as given,
            // case included.
            string s = "\"" + schema_code.Replace("\"", "\"\"") + "\"";
            return ReadAll("SELECT O.op_id, O.op_name, O.op_active FROM " + s + ".tbl_mast_operators O JOIN " + s + ".tbl_mast_operatordatabases D ON D.op_id = O.op_id WHERE O.active = true AND D.node_id = " + _Database.P("db") + " ORDER BY O.op_name;",
                "db", DatabaseID);
        }

        public bool OperatorExsits(string OperatorName)
        {
            return GetOperator(OperatorName) != null;
        }

        /// <summary>True when another operator (for an update: another id) has the same name.</summary>
        public bool OperatorExsits(Operator CurrentOperator, bool IsNewOperator)
        {
            Operator found = GetOperator(CurrentOperator.OperatorName);
            // For a new operator any match counts. For an update the match must have a different
            // id, so saving an operator under its own name passes.
            return found != null && (IsNewOperator || found.OperatorID != CurrentOperator.OperatorID);
        }

        #endregion

        #region Write

        /// <summary>
        /// Returns the stored key and also writes it into op.OperatorID. Each row gets a fresh uid.
        /// </summary>
        private int Insert(Operator op, bool PreserveID)
        {
            object id;
            if (PreserveID && op.OperatorID.HasValue)
            {
                id = _Database.Scalar("INSERT INTO tbl_mast_operators (op_id, op_name, op_active, uid) VALUES (" + _Database.P("id") + ", " + _Database.P("name") + ", " + _Database.P("act") + ", " + _Database.P("uid") + ") RETURNING op_id;",
                    "id", op.OperatorID.Value, "name", op.OperatorName, "act", op.OperatorActive, "uid", Guid.NewGuid());
                // An explicit op_id does not advance the sequence, so the sequence is moved to the
                // highest stored id (at least 1). Without this, a later default insert could draw
                // a key that already exists and violate pk_operators. For example, inserting id 12
                // while the sequence stands at 5 sets it to 12, and the next default key is 13.
                _Database.Run("SELECT setval('seq_operators', GREATEST((SELECT MAX(op_id) FROM tbl_mast_operators), 1));");
            }
            else
            {
                id = _Database.Scalar("INSERT INTO tbl_mast_operators (op_name, op_active, uid) VALUES (" + _Database.P("name") + ", " + _Database.P("act") + ", " + _Database.P("uid") + ") RETURNING op_id;",
                    "name", op.OperatorName, "act", op.OperatorActive, "uid", Guid.NewGuid());
            }
            // RETURNING op_id gives the key actually used, whether it came from the sequence or
            // was preserved.
            op.OperatorID = Convert.ToInt32(id);
            return op.OperatorID.Value;
        }

        private void SaveAttachedDatabases(Operator op)
        {
            // Replace, not merge: all links of the operator are deleted first, then the current
            // list is inserted. A null or empty list leaves the operator with no databases.
            _Database.Run("DELETE FROM tbl_mast_operatordatabases WHERE op_id = " + _Database.P("id") + ";", "id", op.OperatorID.Value);
            foreach (DatabaseNode db in op.AttachedDatabases ?? new List<DatabaseNode>())
            {
                AttachDatabase(op.OperatorID.Value, Convert.ToInt32(db.NodeID));
            }
        }

        private void AttachDatabase(int OperatorID, int DatabaseID)
        {
            // The NOT EXISTS guard turns a duplicate pair into a no-op instead of a
            // uq_operatordatabase violation, so a database listed twice is stored once.
            _Database.Run("INSERT INTO tbl_mast_operatordatabases (op_id, node_id) SELECT " + _Database.P("op") + ", " + _Database.P("db") +
                " WHERE NOT EXISTS (SELECT 1 FROM tbl_mast_operatordatabases WHERE op_id = " + _Database.P("op") + " AND node_id = " + _Database.P("db") + ");",
                "op", OperatorID, "db", DatabaseID);
        }

        public bool SaveOperator(Operator CurrentOperator)
        {
            // Inserts a new row with a sequence key even if an operator of that name exists. The
            // links are written only after the key is known, because SaveAttachedDatabases needs
            // OperatorID.
            Insert(CurrentOperator, false);
            SaveAttachedDatabases(CurrentOperator);
            return true;
        }

        public Operator SaveAndGetOperator(Operator CurrentOperator)
        {
            // An existing operator of that name is returned as it is stored; the caller's flags
            // and databases are not saved.
            Operator found = GetOperator(CurrentOperator.OperatorName);
            if (found != null)
            {
                return found;
            }
            SaveOperator(CurrentOperator);
            // The operator is reread by the key Insert stored, so the result shows the stored row,
            // without attached databases.
            return GetOperator(CurrentOperator.OperatorID.Value);
        }

        /// <summary>Stores the operator without its databases (PreserveID keeps its id).</summary>
        public bool SaveOperatorOnly(Operator CurrentOperator, bool PreserveID)
        {
            Insert(CurrentOperator, PreserveID);
            return true;
        }

        /// <summary>Stores an operator (restored from a backup) attached to a database; returns its id.</summary>
        public int? SaveOperator(int DatabaseID, Operator CurrentOperator, IDbTransaction Trans)
        {
            // A fresh object keeps Insert from writing the new id into the caller's operator, and
            // it lets the sequence choose the key.
            Operator copy = new Operator();
            copy.OperatorName = CurrentOperator.OperatorName;
            copy.OperatorActive = CurrentOperator.OperatorActive;
            int id = Insert(copy, false);
            AttachDatabase(id, DatabaseID);
            return id;
        }

        public bool UpdateOperator(Operator CurrentOperator)
        {
            // done reports whether a row with that id was updated; the links below are rewritten
            // in either case.
            bool done = _Database.Run("UPDATE tbl_mast_operators SET op_name = " + _Database.P("name") + ", op_active = " + _Database.P("act") + " WHERE op_id = " + _Database.P("id") + ";",
                "name", CurrentOperator.OperatorName, "act", CurrentOperator.OperatorActive, "id", CurrentOperator.OperatorID) > 0;
            SaveAttachedDatabases(CurrentOperator);
            return done;
        }

        /// <summary>Deletes an operator (never the default one).</summary>
        public bool DeleteOperator(int OperatorID)
        {
            // The name test keeps the default operator from being deleted: it matches no row and
            // the method returns false. A deleted row takes its links with it through ON DELETE
            // CASCADE.
            return _Database.Run("DELETE FROM tbl_mast_operators WHERE op_id = " + _Database.P("id") + " AND lower(op_name) <> lower(" + _Database.P("def") + ");",
                "id", OperatorID, "def", BLShared.DefaultOperatorName) > 0;
        }

        #endregion
    }
}
