/*
 * Reads and writes sensor groups and sensors in the tables of the session's schema. Sensor reads
 * go through a static list shared by all instances. That list is guarded by a lock, filled by one
 * joined query of the active sensors, and tagged with the schema it came from, so it refills after
 * a schema switch. Group reads always query the table. Each version step calls ClearAllSensors,
 * and so does each public method that inserts, updates or deletes sensor rows, so the next read
 * rebuilds the list. SaveAllSensorsWithGroups reuses a stored group of the same type, skips soft
 * ids already stored and, when ids are supplied, moves the sequences past them afterwards;
 * InsertSensor counts each inserted row and reports the count through the delegate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Views.Sensor;

namespace UltraWave_Suite.Sensor
{
    /// <summary>
    /// Data access of the sensor groups (tbl_mast_sensortypes, st_key = the SensorGroups value)
    /// and the sensors (tbl_mast_sensors). Both tables are created with the system references;
    /// the sensors of the data folder are kept in a cache.
    /// </summary>
    public class SensorDataAccess : DataAccess
    {
        /// <summary>
        /// Includes T.st_key from the group table, so any query using this list must join
        /// tbl_mast_sensortypes as T.
        /// </summary>
        private const string SensorColumns = "S.sen_id, S.st_id, S.sen_name, S.soft_id, S.hard_id, S.para_one, S.para_two, S.para_three, S.para_four, T.st_key";
        /// <summary>
        /// Inactive sensors are excluded here, so the cache and every lookup built on it never see
        /// them; callers append further conditions with AND.
        /// </summary>
        private const string SensorFrom = " FROM tbl_mast_sensors S JOIN tbl_mast_sensortypes T ON T.st_id = S.st_id WHERE S.active = true";

        /// <summary>
        /// Static, so every instance shares one cache; _CacheSchema records which schema filled it,
        /// and _Lock guards reading and resetting it.
        /// </summary>
        private static List<Sensor> _AllSensors = null;
        private static string _CacheSchema = null;
        private static readonly object _Lock = new object();

        /// <summary>Number of sensors saved by the last SaveAllSensorsWithGroups (progress).</summary>
        public int SensorCounter { get; set; }

        /// <summary>Told the running count while sensors are saved.</summary>
        public SensorInsertConuterDelegate SensorCounterDelegate { get; set; }

        #region Tables

        /// <summary>The sensor tables belong to the system references; this makes sure they exist.</summary>
        public bool CreateDatabaseObjects()
        {
            // The cache is dropped before the tables are ensured, so the next read queries them
            // afresh.
            ClearAllSensors();
            return new SystemReference.SysRefDataAccess().CreateDatabaseObjects();
        }

        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            // Each constraint carries the current schema name, so the list must be built after the
            // schema is selected.
            string s = DAShared.CurrentSchema;
            return new List<TableConstraint>()
            {
                new TableConstraint(s, "tbl_mast_sensortypes", "pk_sensortypes", TableConstraint.ConstraintType.PrimaryKey, "st_id"),
                new TableConstraint(s, "tbl_mast_sensors", "pk_sensors", TableConstraint.ConstraintType.PrimaryKey, "sen_id"),
                new TableConstraint(s, "tbl_mast_sensors", "fk_sensortype", "st_id", "tbl_mast_sensortypes", "st_id"),
            };
        }

        /// <summary>
        /// Steps of old data folders: the parameter columns and the sensor sequence. The tables of
        /// a new data folder already have their latest form.
        /// </summary>
        public bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            // The four integer parameter columns are added in one batch; the sequence step is
            // handled below, and any other version value only clears the cache and reports
            // success.
            if (CurrentVersion == BLShared.UASVersions.Add_Sensor_Parameter_Columns_2009Oct27)
            {
                ExecuteSQL(AddColumn("tbl_mast_sensors", "para_one", "integer") + AddColumn("tbl_mast_sensors", "para_two", "integer")
                    + AddColumn("tbl_mast_sensors", "para_three", "integer") + AddColumn("tbl_mast_sensors", "para_four", "integer"));
            }
            else if (CurrentVersion == BLShared.UASVersions.Change_SensorSeq_Current_Value_2009Oct27)
            {
                SetSensorAutoID();
            }
            ClearAllSensors();
            return true;
        }

        /// <summary>Moves the sensor and group sequences past the highest stored ids.</summary>
        public bool SetSensorAutoID()
        {
            // GREATEST with 1 keeps setval valid on an empty table, where MAX gives null: with no
            // sensors seq_sensors is set to 1, and with ids up to 57 it is set to 57, so the next
            // nextval gives 58.
            _Database.Run("SELECT setval('seq_sensors', GREATEST((SELECT MAX(sen_id) FROM tbl_mast_sensors), 1));" +
                          "SELECT setval('seq_sensortypes', GREATEST((SELECT MAX(st_id) FROM tbl_mast_sensortypes), 1));");
            return true;
        }

        /// <summary>No foreign key refers to soft_id; the soft ids are plain values.</summary>
        public bool ReplaceSoftID_FK_Constraints()
        {
            // IF EXISTS lets the drop run again without error once the constraint is gone; the
            // result is ExecuteSQL's.
            return ExecuteSQL("ALTER TABLE tbl_mast_categorydetail DROP CONSTRAINT IF EXISTS fk_softid;");
        }

        #endregion

        #region Read

        private static Sensor ReadSensor(IDataReader dr)
        {
            return new Sensor(dr);
        }

        /// <summary>
        /// The using block disposes of the reader even if building a sensor throws; the list keeps
        /// the query's row order.
        /// </summary>
        private List<Sensor> ReadSensors(string sql, params object[] nameValues)
        {
            List<Sensor> list = new List<Sensor>();
            using (IDataReader dr = _Database.Reader(sql, nameValues))
            {
                while (dr.Read())
                {
                    list.Add(ReadSensor(dr));
                }
            }
            return list;
        }

        private List<SensorGroup> ReadGroups(string sql, params object[] nameValues)
        {
            List<SensorGroup> list = new List<SensorGroup>();
            using (IDataReader dr = _Database.Reader(sql, nameValues))
            {
                while (dr.Read())
                {
                    // st_key is read as an integer and cast straight to SensorGroups; a key with
                    // no named member still casts without error.
                    list.Add(new SensorGroup()
                    {
                        SensorGroupID = Convert.ToInt32(dr["st_id"]),
                        SensorGroupType = (SensorBusinessLogic.SensorGroups)Convert.ToInt32(dr["st_key"]),
                        SensorGroupName = dr["st_name"].ToString(),
                        SensorGroupUnit = dr["st_unit"].ToString()
                    });
                }
            }
            return list;
        }

        /// <summary>All sensors of the data folder (cached).</summary>
        public List<Sensor> AllSensors
        {
            get
            {
                lock (_Lock)
                {
                    // Refilled when the list is empty or was filled under another schema, for
                    // example after the session switches data folders.
                    if (_AllSensors == null || _CacheSchema != DAShared.CurrentSchema)
                    {
                        _AllSensors = ReadSensors("SELECT " + SensorColumns + SensorFrom + " ORDER BY S.sen_id;");
                        _CacheSchema = DAShared.CurrentSchema;
                    }
                    // The shared list itself is returned, so callers hold the same instance until
                    // the next clear replaces it.
                    return _AllSensors;
                }
            }
        }

        public void ClearAllSensors()
        {
            // Only the list is reset; the null list alone forces the next read to reload.
            lock (_Lock) { _AllSensors = null; }
        }

        /// <summary>The sensors of another data folder; those of the session's folder fill the cache that GetSensor reads.</summary>
        public List<Sensor> GetAllSensors(string schema_code)
        {
            // The session's schema goes through the cache; any other schema is queried on each
            // call and never cached.
            if (schema_code == DAShared.CurrentSchema) return AllSensors;
            // The name is wrapped in double quotes with any inner double quote doubled, as
            // PostgreSQL quoted identifiers require: my"db becomes "my""db".
            string s = "\"" + schema_code.Replace("\"", "\"\"") + "\"";
            return ReadSensors("SELECT " + SensorColumns + " FROM " + s + ".tbl_mast_sensors S JOIN " + s + ".tbl_mast_sensortypes T ON T.st_id = S.st_id WHERE S.active = true ORDER BY S.sen_id;");
        }

        public List<Sensor> GetAllSensors()
        {
            return AllSensors;
        }

        public Sensor GetSensor(int SensorID)
        {
            // Returns null when no active sensor has this id.
            return AllSensors.FirstOrDefault(s => s.SensorID == SensorID);
        }

        public Sensor GetSensor(string SoftID)
        {
            return AllSensors.FirstOrDefault(s => s.SoftID == SoftID);
        }

        /// <summary>The sensor of a soft id, read from the database (not the cache).</summary>
        public Sensor GetSensorFromDB(string SoftID)
        {
            // Bypasses the cache, so it also sees rows inserted earlier in the same save run; when
            // a soft id occurs more than once, the lowest sen_id wins.
            return ReadSensors("SELECT " + SensorColumns + SensorFrom + " AND S.soft_id = " + _Database.P("soft") + " ORDER BY S.sen_id;", "soft", SoftID).FirstOrDefault();
        }

        public Sensor RetrieveSensorByHardId(string HardID)
        {
            return AllSensors.FirstOrDefault(s => s.HardID == HardID);
        }

        /// <summary>The sensors of a group; with SensorName only those of that name.</summary>
        public List<Sensor> GetAllSensorsInSensorGroup(int GroupID, string SensorName)
        {
            // A null or empty SensorName means no name filter.
            return AllSensors.Where(s => s.SensorGroupID == GroupID && (String.IsNullOrEmpty(SensorName) || s.SensorName == SensorName)).ToList();
        }

        public SensorGroup GetSensorGroup(int GroupID)
        {
            // Reads the group whatever its active flag, unlike GetAllSensorGroups; null when the
            // id is not stored.
            return ReadGroups("SELECT st_id, st_key, st_name, st_unit FROM tbl_mast_sensortypes WHERE st_id = " + _Database.P("id") + ";", "id", GroupID).FirstOrDefault();
        }

        public SensorGroup GetSensorGroup(SensorBusinessLogic.SensorGroups Type)
        {
            // Gives the first matching row, or null when no group of that type is stored.
            return ReadGroups("SELECT st_id, st_key, st_name, st_unit FROM tbl_mast_sensortypes WHERE st_key = " + _Database.P("key") + ";", "key", (int)Type).FirstOrDefault();
        }

        public SensorGroup GetSensorGroupWithSensors(int GroupID)
        {
            SensorGroup group = GetSensorGroup(GroupID);
            if (group != null)
            {
                // The sensors come from the cache, so only active ones are attached.
                group.Sensors = GetAllSensorsInSensorGroup(GroupID, string.Empty);
            }
            return group;
        }

        public List<SensorGroup> GetAllSensorGroups()
        {
            // Only active groups, in id order.
            return ReadGroups("SELECT st_id, st_key, st_name, st_unit FROM tbl_mast_sensortypes WHERE active = true ORDER BY st_id;");
        }

        public List<SensorGroup> GetAllSensorGroupsWithSensors()
        {
            List<SensorGroup> groups = GetAllSensorGroups();
            foreach (SensorGroup group in groups)
            {
                // SensorGroupID always has a value here, since ReadGroups sets it from st_id.
                group.Sensors = GetAllSensorsInSensorGroup(group.SensorGroupID.Value, string.Empty);
            }
            return groups;
        }

        public SensorBusinessLogic.SensorGroups GetSensorGroupType(int GroupID)
        {
            SensorGroup group = GetSensorGroup(GroupID);
            // An unknown group id gives None rather than null.
            return group == null ? SensorBusinessLogic.SensorGroups.None : group.SensorGroupType;
        }

        public SensorBusinessLogic.SensorGroups GetSensorGroupType(string SoftID)
        {
            Sensor sensor = GetSensor(SoftID);
            // Looked up in the cache, so an inactive or unknown soft id gives None.
            return sensor == null ? SensorBusinessLogic.SensorGroups.None : sensor.SensorGroupType;
        }

        private List<SensorView> Views(IEnumerable<Sensor> sensors)
        {
            // Groups are read once per call and keyed by id; only active groups are included, so a
            // sensor of an inactive group gets an empty group name and unit.
            Dictionary<int, SensorGroup> groups = GetAllSensorGroups().ToDictionary(g => g.SensorGroupID.Value);
            return sensors.Select(s =>
            {
                SensorGroup g;
                // A sensor without a group id is looked up as 0; a miss leaves g null.
                groups.TryGetValue(s.SensorGroupID ?? 0, out g);
                return new SensorView()
                {
                    SensorID = s.SensorID,
                    SoftID = s.SoftID,
                    HardID = s.HardID,
                    SensorName = s.SensorName,
                    SensorGroupID = s.SensorGroupID,
                    SensorGroupName = g == null ? string.Empty : g.SensorGroupName,
                    SensorGroupType = s.SensorGroupType,
                    SensorGroupUnit = g == null ? string.Empty : g.SensorGroupUnit
                };
            }).OrderBy(v => v.SensorGroupID).ThenBy(v => v.SensorName).ToList();
        }

        public SensorView GetSensorView(string SoftID)
        {
            Sensor sensor = GetSensor(SoftID);
            // Wraps the single sensor so it gets the same group lookup; null when the soft id is
            // not in the cache.
            return sensor == null ? null : Views(new[] { sensor }).First();
        }

        public List<SensorView> GetAllSensorViews()
        {
            return Views(AllSensors);
        }

        public List<SensorView> GetSensorViews()
        {
            // Same result as GetAllSensorViews with no arguments.
            return GetAllSensorViews();
        }

        /// <summary>The views of the extended (or the basic) sensors.</summary>
        public List<SensorView> GetAllSensorViews(bool Extended)
        {
            return Views(AllSensors.Where(s => s.IsExtended == Extended));
        }

        /// <summary>The views of the extended (or basic) sensors that give a raw signal (or not).</summary>
        public List<SensorView> GetAllSensorViews(bool Extended, bool IsRaw)
        {
            // Raw means a dynamic or static raw signal, so IsRaw false keeps only the sensors that
            // give neither.
            return Views(AllSensors.Where(s => s.IsExtended == Extended && (s.IsDynamicRaw || s.IsStaticRaw) == IsRaw));
        }

        #endregion

        #region Write

        /// <summary>Stores a sensor group; returns its id.</summary>
        public int SaveSensorGroup(SensorGroup Group)
        {
            return SaveSensorGroup(Group, false);
        }

        private int SaveSensorGroup(SensorGroup Group, bool SaveWithID)
        {
            object id;
            // The caller's id is inserted only when asked for and present; otherwise the table's
            // default chooses st_id.
            if (SaveWithID && Group.SensorGroupID.HasValue)
            {
                id = _Database.Scalar("INSERT INTO tbl_mast_sensortypes (st_id, st_key, st_name, st_unit, uid) VALUES (" + _Database.P("id") + ", " + _Database.P("key") + ", " + _Database.P("name") + ", " + _Database.P("unit") + ", " + _Database.P("uid") + ") RETURNING st_id;",
                    "id", Group.SensorGroupID.Value, "key", (int)Group.SensorGroupType, "name", Group.SensorGroupName, "unit", Group.SensorGroupUnit, "uid", Guid.NewGuid());
            }
            else
            {
                id = _Database.Scalar("INSERT INTO tbl_mast_sensortypes (st_key, st_name, st_unit, uid) VALUES (" + _Database.P("key") + ", " + _Database.P("name") + ", " + _Database.P("unit") + ", " + _Database.P("uid") + ") RETURNING st_id;",
                    "key", (int)Group.SensorGroupType, "name", Group.SensorGroupName, "unit", Group.SensorGroupUnit, "uid", Guid.NewGuid());
            }
            // The stored id is written back into the group object the caller passed.
            Group.SensorGroupID = Convert.ToInt32(id);
            return Group.SensorGroupID.Value;
        }

        private void InsertSensor(int GroupID, Sensor sensor, bool SaveWithID)
        {
            // An explicit id needs both the flag and an id; the id value is passed to the query
            // even when its column is left out.
            bool withID = SaveWithID && sensor.SensorID.HasValue;
            // The value names are listed once and turned into placeholders with P, so this list
            // must stay in the same order as the column list.
            object id = _Database.Scalar("INSERT INTO tbl_mast_sensors (" + (withID ? "sen_id, " : "") + "st_id, sen_name, soft_id, hard_id, para_one, para_two, para_three, para_four, uid) VALUES (" +
                (withID ? _Database.P("id") + ", " : "") + string.Join(", ", new[] { "grp", "name", "soft", "hard", "p1", "p2", "p3", "p4", "uid" }.Select(n => _Database.P(n))) + ") RETURNING sen_id;",
                "id", sensor.SensorID, "grp", GroupID, "name", sensor.SensorName, "soft", sensor.SoftID, "hard", sensor.HardID,
                "p1", sensor.ParameterOne, "p2", sensor.ParameterTwo, "p3", sensor.ParameterThree, "p4", sensor.ParameterFour, "uid", Guid.NewGuid());
            // The new id and the group id are written back into the caller's sensor object.
            sensor.SensorID = Convert.ToInt32(id);
            sensor.SensorGroupID = GroupID;
            // Counts up from whatever value SensorCounter already holds; this class never sets it
            // back to zero.
            SensorCounter++;
            if (SensorCounterDelegate != null)
            {
                SensorCounterDelegate(SensorCounter);
            }
        }

        public bool SaveAllSensorsWithGroups(List<SensorGroup> SensorGroups)
        {
            return SaveAllSensorsWithGroups(SensorGroups, false);
        }

        /// <summary>Stores the groups (an existing group of the same type is reused) and their sensors.</summary>
        public bool SaveAllSensorsWithGroups(List<SensorGroup> SensorGroups, bool SaveWithID)
        {
            foreach (SensorGroup group in SensorGroups)
            {
                // Groups are matched by type, not id: when one of that type is stored, the sensors
                // join it and the passed group is not inserted.
                SensorGroup existing = GetSensorGroup(group.SensorGroupType);
                int groupID = existing != null ? existing.SensorGroupID.Value : SaveSensorGroup(group, SaveWithID);
                foreach (Sensor sensor in group.Sensors)
                {
                    // Checked in the database among active sensors, so a soft id inserted earlier
                    // in this same loop is also skipped.
                    if (GetSensorFromDB(sensor.SoftID) == null)
                    {
                        InsertSensor(groupID, sensor, SaveWithID);
                    }
                }
            }
            if (SaveWithID)
            {
                // After explicit ids were inserted, the sequences are moved past the highest
                // stored ids so later automatic ids don't repeat them.
                SetSensorAutoID();
            }
            ClearAllSensors();
            return true;
        }

        public bool SaveSensors(int GroupID, List<Sensor> Sensors)
        {
            foreach (Sensor sensor in Sensors)
            {
                // Inserts each sensor with no soft id check and lets the sequence choose each id.
                InsertSensor(GroupID, sensor, false);
            }
            ClearAllSensors();
            return true;
        }

        public bool UpdateSensors(List<Sensor> Sensors)
        {
            foreach (Sensor sensor in Sensors)
            {
                // Every listed column is overwritten, so each sensor must carry all of its values,
                // not only the changed ones.
                _Database.Run("UPDATE tbl_mast_sensors SET st_id = " + _Database.P("grp") + ", sen_name = " + _Database.P("name") + ", soft_id = " + _Database.P("soft") +
                    ", hard_id = " + _Database.P("hard") + ", para_one = " + _Database.P("p1") + ", para_two = " + _Database.P("p2") + ", para_three = " + _Database.P("p3") +
                    ", para_four = " + _Database.P("p4") + " WHERE sen_id = " + _Database.P("id") + ";",
                    "grp", sensor.SensorGroupID, "name", sensor.SensorName, "soft", sensor.SoftID, "hard", sensor.HardID,
                    "p1", sensor.ParameterOne, "p2", sensor.ParameterTwo, "p3", sensor.ParameterThree, "p4", sensor.ParameterFour, "id", sensor.SensorID);
            }
            ClearAllSensors();
            return true;
        }

        /// <summary>
        /// Gives a stored sensor the name, hardware id and parameters of its shipped definition;
        /// when the name extension changed, the measurement points of the sensor are renamed too.
        /// </summary>
        public bool UpdateSensor(Sensor CurrentSensor, Sensor NewSensor, bool SensorNameExtensionChanged)
        {
            // Points are renamed first, while CurrentSensor still gives the old extension and soft
            // id.
            if (SensorNameExtensionChanged)
            {
                UpdateMeasurementNodeNamesExtension_2012November16(CurrentSensor, NewSensor);
            }
            // The new definition takes over the stored row's id and group, so UpdateSensors writes
            // onto that row.
            NewSensor.SensorID = CurrentSensor.SensorID;
            NewSensor.SensorGroupID = CurrentSensor.SensorGroupID;
            return UpdateSensors(new List<Sensor>() { NewSensor });
        }

        /// <summary>Renames the points of the sensor whose names end with its old name extension.</summary>
        public bool UpdateMeasurementNodeNamesExtension_2012November16(Sensor CurrentSensor, Sensor NewSensor)
        {
            if (CurrentSensor == null || NewSensor == null)
            {
                return false;
            }
            // A null extension counts as empty, and equal extensions need no rename.
            string oldExt = CurrentSensor.SoftIdNameExtension ?? string.Empty;
            string newExt = NewSensor.SoftIdNameExtension ?? string.Empty;
            if (oldExt == newExt)
            {
                return true;
            }
            // Only points of this soft id whose names end in the old extension change: the old
            // ending is cut off and the new one appended, so Pump A-US with old -US and new -UL
            // becomes Pump A-UL.
            _Database.Run("UPDATE tbl_mast_nodes N SET node_name = left(N.node_name, length(N.node_name) - length(" + _Database.P("old") + ")) || " + _Database.P("new") +
                " FROM tbl_mast_categorydetail C WHERE C.node_id = N.node_id AND C.soft_id = " + _Database.P("soft") +
                " AND right(N.node_name, length(" + _Database.P("old") + ")) = " + _Database.P("old") + ";",
                "old", oldExt, "new", newExt, "soft", CurrentSensor.SoftID);
            return true;
        }

        /// <summary>Gives a sensor another soft id, in the sensors and in the points that use it.</summary>
        public bool UpdateSensorSoftID(string OldSoftID, string NewSoftID)
        {
            // Both tables change in one batch, so the points keep the same soft id as their
            // sensor.
            _Database.Run("UPDATE tbl_mast_sensors SET soft_id = " + _Database.P("new") + " WHERE soft_id = " + _Database.P("old") + ";" +
                          "UPDATE tbl_mast_categorydetail SET soft_id = " + _Database.P("new") + " WHERE soft_id = " + _Database.P("old") + ";",
                "old", OldSoftID, "new", NewSoftID);
            ClearAllSensors();
            return true;
        }

        public bool DeleteSensor(int SensorID)
        {
            // True only when a row was deleted; the cache is cleared either way.
            bool done = _Database.Run("DELETE FROM tbl_mast_sensors WHERE sen_id = " + _Database.P("id") + ";", "id", SensorID) > 0;
            ClearAllSensors();
            return done;
        }

        #endregion
    }
}
