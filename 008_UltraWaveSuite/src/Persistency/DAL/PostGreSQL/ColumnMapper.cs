/*
 * A generic base for mappers whose objects live in one PostgreSQL table. Subclasses supply the
 * table, the sequence, the key column and the other columns as Column descriptors with getters and
 * setters, and this class builds all the SQL from them. Reads go through Query, which builds new T
 * objects and puts a Copy of each into cacheList by guid; writes go through Execute. Both create
 * the table on first use in each schema through EnsureTable, and both raise PersistenceFacade's
 * CallDepth around the database call. Set decides between insert and update by asking storage for
 * the guid, then rereads the row to pick up the sequence key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UltraWave_Suite.Database;
using UltraWave_Suite.Persistency.Model;

namespace UltraWave_Suite.Persistency.DAL.PostGreSQL
{
    /// <summary>
    /// Mapper of a type stored in one table: a key column filled by a sequence, the type's own
    /// columns, uid and active. Values go to the database as command parameters. Objects read or
    /// written are kept in the cache by guid.
    /// </summary>
    abstract class ColumnMapper<T> : PersistenceLayerMapper where T : DatabaseItem, new()
    {
        /// <summary>
        /// One column: its name and SQL type, how to read it from and write it to the object, and
        /// whether a set value on a template object filters a Get.
        /// </summary>
        protected class Column
        {
            public string Name;
            public string SqlType;
            public Func<T, object> Get;
            /// <summary>
            /// Set receives the raw reader value, or null for DBNull, so it must convert the value
            /// itself; ToInt below does this for integers.
            /// </summary>
            public Action<T, object> Set;
            /// <summary>
            /// False keeps the column out of template filters even when its value is set.
            /// </summary>
            public bool Filter = true;
        }

        private readonly DataAccess m_dataAccess;
        /// <summary>
        /// The schema in which the table was last ensured. It is compared with
        /// DAShared.CurrentSchema so that a switch of schema creates the table there too, and
        /// RecreateTable resets it.
        /// </summary>
        private string m_tableReadyInSchema;

        protected ColumnMapper()
        {
            try
            {
                // A failing connection is logged and rethrown, so no mapper exists without its
                // DataAccess.
                m_dataAccess = new DataAccess();
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Fail to connect PostGreSQL database.", Log.Level.Error);
                throw new Exception("Can not connect to specified PostGreSQL Database.", ex);
            }
        }

        protected abstract string TableName { get; }
        protected abstract string SequenceName { get; }
        /// <summary>The key column, filled from the sequence on insert.</summary>
        protected abstract Column Key { get; }
        /// <summary>
        /// Order matters: insert and update parameters follow this array's order, with active and
        /// uid appended after it.
        /// </summary>
        protected abstract Column[] Columns { get; }
        /// <summary>A copy that shares nothing the caller may change later.</summary>
        protected abstract T Copy(T item);
        /// <summary>True when this mapper creates its table where it is missing.</summary>
        protected virtual bool OwnsTable { get { return true; } }

        #region Get

        public override List<object> Get()
        {
            // Returns all active rows, then sets the inherited m_data_sync flag.
            List<object> result = Query("active=true", new List<object>());
            m_data_sync = true;
            return result;
        }

        public override List<object> Get(object entity)
        {
            return Get(entity, null, null);
        }

        public override List<object> Get(object entity, object filter)
        {
            return Get(entity, filter, null);
        }

        /// <summary>
        /// Rows matching the set values of the template entity (guid, filtering columns, active;
        /// active rows when the flag is not set).
        /// </summary>
        public override List<object> Get(object entity, object filter1, object filter2)
        {
            // Only a template object selects rows; extra filter objects are refused.
            if (filter1 != null || filter2 != null)
                throw new NotSupportedException(typeof(T).Name + ": only template objects select rows.");

            // A null entity is allowed and selects all active rows.
            T template = Cast(entity, true);
            List<string> where = new List<string>();
            List<object> values = new List<object>();

            if (template != null)
            {
                if (template.m_guid != Guid.Empty)
                    AddCondition(where, values, "uid", template.m_guid);
                foreach (Column column in new[] { Key }.Concat(Columns))
                {
                    // Every non-null value is ANDed in, 0 or false included, so a getter must
                    // return null for "not set". For example, a template with guid G and one
                    // filtering column set to "X" gives conditions on uid, that column and active,
                    // with values G, "X" and true in parameters p0, p1 and p2.
                    object value = column.Filter ? column.Get(template) : null;
                    if (value != null)
                        AddCondition(where, values, column.Name, value);
                }
            }
            // The active condition is always added, so the WHERE clause is never empty. Without a
            // set flag only active rows come back; m_isActive = false selects only inactive ones.
            AddCondition(where, values, "active", template == null || template.m_isActive == null ? true : template.m_isActive.Value);

            return Query(string.Join(" and ", where), values);
        }

        public override object GetFromStorage(Guid uid)
        {
            List<object> values = new List<object>();
            List<string> where = new List<string>();
            AddCondition(where, values, "uid", uid);
            // where[0] is the only condition, the one on uid. Active is not tested, so inactive
            // rows are found too.
            List<object> rows = Query(where[0], values);
            // More than one row for a guid is reported as an error rather than picking one.
            if (rows.Count > 1)
                throw new Exception(String.Format("Record with GUID {0} was not unique!", uid));
            return rows.Count == 1 ? rows[0] : null;
        }

        public override bool ExistInStorage(Guid uid)
        {
            return GetFromStorage(uid) != null;
        }

        #endregion

        #region Set / Remove

        /// <summary>
        /// Inserts an object without guid (or whose guid is not stored) and reads back its key;
        /// updates a stored one. The object is active afterwards.
        /// </summary>
        public override void Set(object obj)
        {
            T item = Cast(obj, false);
            item.m_isActive = true;
            // This is decided before a guid is assigned: no guid, or a guid not in the table,
            // means insert. A caller-set guid that is not stored is inserted under that guid.
            bool insert = item.m_guid == Guid.Empty || !ExistInStorage(item.m_guid);
            if (item.m_guid == Guid.Empty)
                item.m_guid = Guid.NewGuid();

            // The values go in this order: column values, then active, then uid, matching p0 to
            // pN. With two columns, the insert uses p0 and p1 for them, p2 for active and p3 for
            // uid, and the update sets the columns from p0 and p1 and active from p2 where uid is
            // p3.
            List<object> values = Columns.Select(c => c.Get(item)).ToList();
            values.Add(item.m_isActive.Value);
            values.Add(item.m_guid);
            string sql;

            if (insert)
            {
                // The key column is left out, so the sequence default supplies it.
                sql = String.Format("insert into {0} ({1}, active, uid) values ({2});", TableName,
                    string.Join(", ", Columns.Select(c => c.Name)),
                    string.Join(", ", Enumerable.Range(0, values.Count).Select(i => Param(i))));
            }
            else
            {
                sql = String.Format("update {0} set {1}, active={2} where uid={3};", TableName,
                    string.Join(", ", Columns.Select((c, i) => c.Name + "=" + Param(i))),
                    Param(Columns.Length), Param(Columns.Length + 1));
            }
            Execute(sql, values);

            // The row is read back by guid to learn the key the sequence gave. Query also caches
            // the stored object, and the line after next replaces that entry.
            T stored = (T)GetFromStorage(item.m_guid);
            Key.Set(item, Key.Get(stored));
            // The cache gets a Copy, so later changes to item do not reach it.
            cacheList[item.m_guid.ToString()] = Copy(item);
        }

        public override void Remove(object obj, bool isRealDelete)
        {
            Remove(obj, null, isRealDelete);
        }

        /// <summary>
        /// Deletes the object's row, or marks it inactive; it leaves the cache either way.
        /// </summary>
        public override void Remove(object obj, object objFilter, bool isRealDelete)
        {
            if (objFilter != null)
                throw new NotSupportedException(typeof(T).Name + ": rows are removed by object.");
            T item = Cast(obj, false);
            List<object> values = new List<object>() { item.m_guid };
            // A real delete removes the row. Otherwise only active becomes false: Get without a
            // flag no longer returns the row, but GetFromStorage still does.
            if (isRealDelete)
                Execute(String.Format("delete from {0} where uid={1};", TableName, Param(0)), values);
            else
                Execute(String.Format("update {0} set active=false where uid={1};", TableName, Param(0)), values);
            cacheList.Remove(item.m_guid.ToString());
        }

        public override void RecreateTable()
        {
            // Drops the table and sequence, forgets the ensured schema and builds both again at
            // once, so all stored rows are lost.
            RunDdl(String.Format("DROP TABLE IF EXISTS {0}; DROP SEQUENCE IF EXISTS {1};", TableName, SequenceName));
            m_tableReadyInSchema = null;
            RunDdl(CreateTableSql());
            ClearCache();
        }

        #endregion

        #region Helpers

        private string CreateTableSql()
        {
            // The key is an integer drawn from the sequence, and the primary key is named pk_ plus
            // the table name; IF NOT EXISTS makes repeat runs harmless.
            return String.Format("CREATE SEQUENCE IF NOT EXISTS {0} INCREMENT 1 MINVALUE 1 START 1 CACHE 1;", SequenceName) +
                String.Format("CREATE TABLE IF NOT EXISTS {0} ({1} integer NOT NULL DEFAULT nextval('{2}'::regclass), {3}, uid uuid, active boolean DEFAULT true, CONSTRAINT pk_{0} PRIMARY KEY ({1}));",
                    TableName, Key.Name, SequenceName, string.Join(", ", Columns.Select(c => c.Name + " " + c.SqlType)));
        }

        private void EnsureTable()
        {
            // Mappers that do not own their table skip this. Others run the DDL once for each new
            // current schema.
            if (!OwnsTable || m_tableReadyInSchema == DAShared.CurrentSchema)
                return;
            RunDdl(CreateTableSql());
            m_tableReadyInSchema = DAShared.CurrentSchema;
        }

        private void RunDdl(string sql)
        {
            // DDL skips EnsureTable. EnsureTable itself calls RunDdl, and without false the two
            // would call each other without end.
            Execute(sql, new List<object>(), false);
        }

        private T Cast(object obj, bool allowNull)
        {
            // null passes only where it is allowed; any other object that is not a T throws.
            if (obj == null && allowNull)
                return null;
            T item = obj as T;
            if (item == null)
                throw new Exception("Passed object is not of " + typeof(T).Name + " type");
            return item;
        }

        private string Param(int index)
        {
            // The placeholder text comes from the wrapper's P. Parameters are named p0, p1 and so
            // on, matching the names Command assigns.
            return m_dataAccess.p_Database.P("p" + index);
        }

        private void AddCondition(List<string> where, List<object> values, string column, object value)
        {
            where.Add(column + "=" + Param(values.Count));
            values.Add(value);
        }

        private IDbCommand Command(string sql, List<object> values)
        {
            // Builds the alternating name/value array the wrapper expects; for example values [G,
            // true] become ["p0", G, "p1", true].
            object[] nameValues = new object[values.Count * 2];
            for (int i = 0; i < values.Count; i++)
            {
                nameValues[2 * i] = "p" + i;
                nameValues[2 * i + 1] = values[i];
            }
            return m_dataAccess.p_Database.Command(sql, nameValues);
        }

        private void Execute(string sql, List<object> values, bool ensureTable = true)
        {
            if (ensureTable)
                EnsureTable();
            // CallDepth is raised here and lowered in finally, so it stays balanced even when the
            // command throws.
            PersistenceFacade.GetInstance.CallDepth++;
            try
            {
                using (IDbCommand cmd = Command(sql, values))
                    cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The SQL text goes into the message; the parameter values do not.
                throw new Exception(String.Format("Exception during query {0}: {1}", sql, ex.Message), ex);
            }
            finally
            {
                PersistenceFacade.GetInstance.CallDepth--;
            }
        }

        private List<object> Query(string where, List<object> values)
        {
            EnsureTable();
            List<object> result = new List<object>();
            // Rows come back ordered by the key column.
            string sql = String.Format("select * from {0} where {1} order by {2};", TableName, where, Key.Name);
            PersistenceFacade.GetInstance.CallDepth++;
            try
            {
                using (IDbCommand cmd = Command(sql, values))
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        T item = new T();
                        // A NULL uid makes new Guid throw, which ends the whole read through the
                        // catch below.
                        item.m_guid = new Guid(reader["uid"].ToString());
                        // A NULL active stays null on the object.
                        item.m_isActive = reader["active"] == DBNull.Value ? (bool?)null : Convert.ToBoolean(reader["active"]);
                        foreach (Column column in new[] { Key }.Concat(Columns))
                            column.Set(item, reader[column.Name] == DBNull.Value ? null : reader[column.Name]);
                        result.Add(item);
                        // Each row read also refreshes its cache entry with a Copy.
                        cacheList[item.m_guid.ToString()] = Copy(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error during execution of GetFromStorage: " + ex, Log.Level.Error);
                throw new Exception("Error during execution of GetFromStorage: " + ex.Message, ex);
            }
            finally
            {
                PersistenceFacade.GetInstance.CallDepth--;
            }
            return result;
        }

        protected static int? ToInt(object value)
        {
            // null stays null; anything else goes through Convert.ToInt32, so a database integer 5
            // gives 5.
            return value == null ? (int?)null : Convert.ToInt32(value);
        }

        #endregion
    }
}
