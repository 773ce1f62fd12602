/*
 * Stores alarms in PostgreSQL tables and reads them back. Each alarm has a header row in
 * tbl_mast_alarmheader, absolute, safe and relative mode rows keyed by ah_id, and relative levels
 * keyed by their relative row; attachments to points live in tbl_mast_alarminnode. ReadAlarms is
 * the one reader behind every alarm query: callers pass a condition on the header alias H, and it
 * fills the modes with one query per mode table. Saving writes the header and then SaveModes,
 * which deletes and re-inserts every mode row, so mode ids change on each save. Attaching or
 * detaching refreshes the tree's copy of the point's alarms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.Alarm
{
    /// <summary>
    /// Alarms: reading, storing and attaching them. A template alarm (template = true) can be
    /// attached to many points; an alarm made for one point has template = false and node_id set.
    /// </summary>
    public partial class AlarmDataAccess
    {
        /// <summary>
        /// ReadHeader reads these columns by name, so any query built on this list must keep these
        /// column names.
        /// </summary>
        private const string HeaderColumns = "H.ah_id, H.ah_name, H.trigger_on, H.soft_id, H.hard_id, H.node_id, H.template";

        #region Levels and colours

        /// <summary>
        /// The where text is appended after the joins, so it must start with a space and WHERE;
        /// nameValues pass through as the query's name and value pairs. The inner join drops any
        /// level whose colour row is missing.
        /// </summary>
        private List<AlarmLevel> ReadLevels(string where, params object[] nameValues)
        {
            List<AlarmLevel> levels = new List<AlarmLevel>();
            using (IDataReader dr = _Database.Reader(
                "SELECT L.al_id, L.al_name, C.al_id AS color_id, C.al_color, I.ai_id, I.ai_data FROM tbl_mast_alarmlevels L JOIN tbl_mast_alarmcolors C ON C.al_id = L.al_color" +
                " LEFT JOIN tbl_mast_alarmicons I ON I.ai_key = C.al_color" + where + " ORDER BY L.al_id;", nameValues))
            {
                while (dr.Read())
                {
                    AlarmColor color = new AlarmColor();
                    color.ColorID = Convert.ToInt32(dr["color_id"]);
                    color.ColorName = dr["al_color"].ToString();
                    // The icon join is a left join, so a colour without an icon leaves ColorIcon
                    // unset.
                    if (dr["ai_data"] != DBNull.Value)
                    {
                        color.ColorIcon = new SystemImage.SysImage((byte[])dr["ai_data"]) { ImageID = Convert.ToInt32(dr["ai_id"]), ImageName = color.ColorName };
                    }
                    AlarmLevel level = new AlarmLevel();
                    level.LevelID = Convert.ToInt32(dr["al_id"]);
                    level.LevelName = dr["al_name"].ToString();
                    level.LevelColor = color;
                    levels.Add(level);
                }
            }
            return levels;
        }

        /// <summary>The levels (AlarmBusinessLogic.AlarmLevels ids) with their colours and icons, Normal included.</summary>
        public List<AlarmLevel> GetAllAlarmLevels()
        {
            return ReadLevels(string.Empty);
        }

        /// <summary>The alarm levels in order Alert, Warning, Danger, as the alarm form and the imports take them by index.</summary>
        public List<AlarmLevel> GetAlarmLevels()
        {
            // Every level with an id above Normal's is returned; the Alert, Warning, Danger order
            // depends on their ids ascending in that order.
            return ReadLevels(" WHERE L.al_id > " + _Database.P("normal"), "normal", (int)AlarmBusinessLogic.AlarmLevels.Normal);
        }

        public AlarmLevel GetAlarmLevel(int LevelID)
        {
            // Null for an unknown id.
            return ReadLevels(" WHERE L.al_id = " + _Database.P("id"), "id", LevelID).FirstOrDefault();
        }

        /// <summary>The colour of a level; empty when the level has none.</summary>
        public Color GetAlarmColor(int LevelID)
        {
            AlarmLevel level = GetAlarmLevel(LevelID);
            // An unknown level id also gives Color.Empty.
            return level == null ? Color.Empty : level.LevelColor.LevelColor;
        }

        #endregion

        #region Read alarms

        /// <summary>
        /// A null template column counts as true. The sensor is looked up once per header row; a
        /// soft id the sensor table does not know still yields a Sensor carrying the stored soft
        /// and hard ids, so AlarmSensor is never null here.
        /// </summary>
        private Alarm ReadHeader(IDataReader dr)
        {
            Alarm alarm = new Alarm();
            alarm.AlarmID = Convert.ToInt32(dr["ah_id"]);
            alarm.AlarmName = dr["ah_name"].ToString();
            alarm.TriggerField = (AlarmBusinessLogic.FieldsOnTrigger)Convert.ToInt32(dr["trigger_on"]);
            alarm.NodeID = DbParams.ToInt(dr["node_id"]);
            alarm.Template = dr["template"] == DBNull.Value || Convert.ToBoolean(dr["template"]);
            string softID = dr["soft_id"].ToString();
            alarm.AlarmSensor = new Sensor.SensorDataAccess().GetSensor(softID)
                ?? new Sensor.Sensor() { SoftID = softID, HardID = dr["hard_id"].ToString() };
            return alarm;
        }

        /// <summary>Alarms matching the condition on the header (alias H), with their modes.</summary>
        private List<Alarm> ReadAlarms(string where, bool WithAlarmLevel, params object[] nameValues)
        {
            List<Alarm> alarms = new List<Alarm>();
            // Only active headers are read. The caller's condition follows "H.active = true", so
            // it must begin with " AND". Results are ordered by name, then id.
            using (IDataReader dr = _Database.Reader("SELECT " + HeaderColumns + " FROM tbl_mast_alarmheader H WHERE H.active = true" + where + " ORDER BY H.ah_name, H.ah_id;", nameValues))
            {
                while (dr.Read())
                {
                    alarms.Add(ReadHeader(dr));
                }
            }
            // Returning here skips the mode queries, which would otherwise run with an empty id
            // array.
            if (alarms.Count == 0)
            {
                return alarms;
            }
            // byID lets each mode row below find its alarm. Every such row belongs to one of these
            // alarms, because each mode query is filtered by the same ids.
            int[] ids = alarms.Select(a => a.AlarmID.Value).ToArray();
            Dictionary<int, Alarm> byID = alarms.ToDictionary(a => a.AlarmID.Value);
            // Without levels, each absolute entry gets a bare AlarmLevel holding only its id. That
            // is enough for AbsoluteModeAlarm's lookups by level id, but the level has no name or
            // colour.
            Dictionary<int, AlarmLevel> levels = WithAlarmLevel ? GetAllAlarmLevels().ToDictionary(l => l.LevelID.Value) : new Dictionary<int, AlarmLevel>();

            using (IDataReader dr = _Database.Reader("SELECT aa_id, ah_id, level_id, th_value, valid_on FROM tbl_mast_absolutealarm WHERE ah_id = ANY(" + _Database.P("ids") + ") ORDER BY ah_id, level_id;", "ids", ids))
            {
                while (dr.Read())
                {
                    Alarm alarm = byID[Convert.ToInt32(dr["ah_id"])];
                    // The absolute mode object is created on the alarm's first absolute row, so an
                    // alarm with no such rows keeps null.
                    if (alarm.AbsoluteModeAlarm == null)
                    {
                        alarm.AbsoluteModeAlarm = new AbsoluteModeAlarm();
                    }
                    int levelID = Convert.ToInt32(dr["level_id"]);
                    AlarmLevel level;
                    // A level id missing from tbl_mast_alarmlevels also gets a bare AlarmLevel.
                    if (!levels.TryGetValue(levelID, out level))
                    {
                        level = new AlarmLevel() { LevelID = levelID };
                    }
                    AbsoluteLevel absolute = new AbsoluteLevel();
                    absolute.AbsoluteLevelID = Convert.ToInt32(dr["aa_id"]);
                    absolute.AbsoluteAlarmLevel = level;
                    absolute.ThresholdValue = DbParams.ToDouble(dr["th_value"]);
                    absolute.ValidOn = (AlarmBusinessLogic.ValidOn)Convert.ToInt32(dr["valid_on"]);
                    alarm.AbsoluteModeAlarm.AbsoluteLevels.Add(absolute);
                }
            }
            using (IDataReader dr = _Database.Reader("SELECT sa_id, ah_id, lower_limit, upper_limit, include_lower, include_upper FROM tbl_mast_safealarm WHERE ah_id = ANY(" + _Database.P("ids") + ");", "ids", ids))
            {
                while (dr.Read())
                {
                    SafeModeAlarm safe = new SafeModeAlarm();
                    safe.SafeModeID = Convert.ToInt32(dr["sa_id"]);
                    safe.LowerLimit = DbParams.ToDouble(dr["lower_limit"]);
                    safe.UpperLimit = DbParams.ToDouble(dr["upper_limit"]);
                    safe.IncludeLowerLimit = Convert.ToBoolean(dr["include_lower"]);
                    safe.IncludeUpperLimit = Convert.ToBoolean(dr["include_upper"]);
                    // An alarm holds one safe mode; when several rows exist for an alarm, the last
                    // one read replaces the others.
                    byID[Convert.ToInt32(dr["ah_id"])].SafeModeAlarm = safe;
                }
            }
            // Relative rows are kept by det_id so their levels can be attached afterwards.
            // Reference ids are collected here and resolved only after this reader is closed,
            // because GetAlarmReference opens a reader of its own.
            Dictionary<int, RelativeModeAlarm> relatives = new Dictionary<int, RelativeModeAlarm>();
            List<KeyValuePair<RelativeModeAlarm, int>> references = new List<KeyValuePair<RelativeModeAlarm, int>>();
            using (IDataReader dr = _Database.Reader("SELECT det_id, ah_id, rel_mode, refval_id FROM tbl_mast_relativealarm WHERE ah_id = ANY(" + _Database.P("ids") + ");", "ids", ids))
            {
                while (dr.Read())
                {
                    RelativeModeAlarm relative = new RelativeModeAlarm();
                    relative.RelativeModeID = Convert.ToInt32(dr["det_id"]);
                    relative.Mode = (AlarmBusinessLogic.RelativeModes)Convert.ToInt32(dr["rel_mode"]);
                    if (dr["refval_id"] != DBNull.Value)
                    {
                        references.Add(new KeyValuePair<RelativeModeAlarm, int>(relative, Convert.ToInt32(dr["refval_id"])));
                    }
                    // When one alarm has several relative rows, the alarm keeps the last one read,
                    // though the levels of every row are still loaded.
                    relatives[relative.RelativeModeID.Value] = relative;
                    byID[Convert.ToInt32(dr["ah_id"])].RelativeModeAlarm = relative;
                }
            }
            // Skipped when no alarm has a relative mode, since the query would then have an empty
            // id list.
            if (relatives.Count > 0)
            {
                // Ordering by rl_id keeps the levels in a stable order across reads.
                using (IDataReader dr = _Database.Reader("SELECT rl_id, det_id, level_type, warning_value, danger_value FROM tbl_mast_relativelevels WHERE det_id = ANY(" + _Database.P("ids") + ") ORDER BY rl_id;",
                    "ids", relatives.Keys.ToArray()))
                {
                    while (dr.Read())
                    {
                        RelativeLevel level = new RelativeLevel((AlarmBusinessLogic.RelativeLevelTypes)Convert.ToInt32(dr["level_type"]));
                        level.RelativeLevelID = Convert.ToInt32(dr["rl_id"]);
                        level.WarningDifference = DbParams.ToDouble(dr["warning_value"]);
                        level.DangerDifference = DbParams.ToDouble(dr["danger_value"]);
                        relatives[Convert.ToInt32(dr["det_id"])].RelativeLevels.Add(level);
                    }
                }
            }
            foreach (KeyValuePair<RelativeModeAlarm, int> reference in references)
            {
                // Each reference costs one further query.
                reference.Key.Reference = GetAlarmReference(AlarmBusinessLogic.FieldsOnTrigger.Value, reference.Value);
            }
            foreach (Alarm alarm in alarms)
            {
                // An alarm counts as valid when at least one mode row was found; a header with no
                // mode rows is returned with IsValid false.
                alarm.IsValid = alarm.AbsoluteModeAlarm != null || alarm.SafeModeAlarm != null || alarm.RelativeModeAlarm != null;
            }
            return alarms;
        }

        public List<Alarm> GetAlarms()
        {
            // Returns all active alarms, templates and point alarms alike.
            return ReadAlarms(string.Empty, true);
        }

        public List<Alarm> GetAlarms(string[] AlarmIDs)
        {
            return GetAlarms(AlarmIDs, true);
        }

        public List<Alarm> GetAlarms(string[] AlarmIDs, bool WithAlarmLevel)
        {
            // Each id string is parsed with Convert.ToInt32, so a non-numeric id throws before any
            // query runs.
            return ReadAlarms(" AND H.ah_id = ANY(" + _Database.P("ids") + ")", WithAlarmLevel, "ids", AlarmIDs.Select(i => Convert.ToInt32(i)).ToArray());
        }

        public Alarm GetAlarm(int AlarmID)
        {
            // Null when no active header has the id.
            return ReadAlarms(" AND H.ah_id = " + _Database.P("id"), true, "id", AlarmID).FirstOrDefault();
        }

        /// <summary>The alarm made for this point (not a template) on the trigger field.</summary>
        public Alarm GetAlarmNode(int NodeID, AlarmBusinessLogic.FieldsOnTrigger TriggerField)
        {
            // When several alarms match, the first by name and then id is taken.
            return ReadAlarms(" AND H.template = false AND H.node_id = " + _Database.P("node") + " AND H.trigger_on = " + _Database.P("trig"), true,
                "node", NodeID, "trig", (int)TriggerField).FirstOrDefault();
        }

        /// <summary>The template alarms made for the sensor of the point.</summary>
        public List<Alarm> GetAlarmsTemplateByCategoryID(int CategoryID)
        {
            // The subquery finds the sensor of the point with this id in tbl_mast_categorydetail;
            // only templates on that sensor's soft id match.
            return ReadAlarms(" AND H.template = true AND H.soft_id = (SELECT soft_id FROM tbl_mast_categorydetail WHERE node_id = " + _Database.P("node") + ")", true, "node", CategoryID);
        }

        /// <summary>The template alarms with their modes, so the list shows each display name with its thresholds.</summary>
        public List<AlarmBase> GetAlarmNameList()
        {
            // Only active templates are listed; point alarms are left out.
            return ReadAlarms(" AND H.template = true", true).Cast<AlarmBase>().ToList();
        }

        /// <summary>True when another template alarm has the same name.</summary>
        public bool AlarmNameExsits(Alarm CurrentAlarm)
        {
            // The comparison ignores case and leaves out the alarm itself. A new alarm without an
            // id is compared as id 0, so against every active template. Example: an existing "Pump
            // RMS" makes "pump rms" a duplicate.
            return _Database.Scalar("SELECT ah_id FROM tbl_mast_alarmheader WHERE active = true AND template = true AND lower(ah_name) = lower(" + _Database.P("name") + ")" +
                " AND ah_id <> " + _Database.P("id") + " LIMIT 1;", "name", CurrentAlarm.AlarmName, "id", CurrentAlarm.AlarmID ?? 0) != null;
        }

        /// <summary>The id of the alarm with this name, trigger and sensor; null when none.</summary>
        public int? GetAlarmID(string AlarmName, AlarmBusinessLogic.FieldsOnTrigger TriggerField, string SoftID, string HardID)
        {
            // Null and empty hard ids compare as equal, so an alarm saved without a hard id
            // matches a search with empty text. The name must match exactly, case included.
            return DbParams.ToInt(_Database.Scalar("SELECT ah_id FROM tbl_mast_alarmheader WHERE active = true AND ah_name = " + _Database.P("name") + " AND trigger_on = " + _Database.P("trig") +
                " AND soft_id = " + _Database.P("soft") + " AND coalesce(hard_id, '') = coalesce(" + _Database.P("hard") + ", '') ORDER BY ah_id LIMIT 1;",
                "name", AlarmName, "trig", (int)TriggerField, "soft", SoftID, "hard", HardID));
        }

        #endregion

        #region Store alarms

        /// <summary>
        /// Every mode row of the alarm is deleted and written again from the object, and each new
        /// id is written back into it. A mode that is null on the object is therefore removed from
        /// the database. AlarmID must be set.
        /// </summary>
        private void SaveModes(Alarm CurrentAlarm)
        {
            int id = CurrentAlarm.AlarmID.Value;
            _Database.Run("DELETE FROM tbl_mast_absolutealarm WHERE ah_id = " + _Database.P("id") + "; DELETE FROM tbl_mast_safealarm WHERE ah_id = " + _Database.P("id") +
                "; DELETE FROM tbl_mast_relativealarm WHERE ah_id = " + _Database.P("id") + ";", "id", id);
            if (CurrentAlarm.AbsoluteModeAlarm != null)
            {
                foreach (AbsoluteLevel level in CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels)
                {
                    // An absolute entry without a level, or whose level has no id, is stored with
                    // level id 0.
                    level.AbsoluteLevelID = Convert.ToInt32(_Database.Scalar("INSERT INTO tbl_mast_absolutealarm (ah_id, level_id, th_value, valid_on) VALUES (" +
                        _Database.P("id") + ", " + _Database.P("level") + ", " + _Database.P("value") + ", " + _Database.P("valid") + ") RETURNING aa_id;",
                        "id", id, "level", level.AbsoluteAlarmLevel == null ? 0 : level.AbsoluteAlarmLevel.LevelID ?? 0, "value", level.ThresholdValue, "valid", (int)level.ValidOn));
                }
            }
            if (CurrentAlarm.SafeModeAlarm != null)
            {
                SafeModeAlarm safe = CurrentAlarm.SafeModeAlarm;
                safe.SafeModeID = Convert.ToInt32(_Database.Scalar("INSERT INTO tbl_mast_safealarm (ah_id, lower_limit, upper_limit, include_lower, include_upper) VALUES (" +
                    _Database.P("id") + ", " + _Database.P("low") + ", " + _Database.P("up") + ", " + _Database.P("il") + ", " + _Database.P("iu") + ") RETURNING sa_id;",
                    "id", id, "low", safe.LowerLimit, "up", safe.UpperLimit, "il", safe.IncludeLowerLimit, "iu", safe.IncludeUpperLimit));
            }
            if (CurrentAlarm.RelativeModeAlarm != null)
            {
                RelativeModeAlarm relative = CurrentAlarm.RelativeModeAlarm;
                // A relative mode without a reference stores a null refval_id.
                relative.RelativeModeID = Convert.ToInt32(_Database.Scalar("INSERT INTO tbl_mast_relativealarm (ah_id, rel_mode, refval_id) VALUES (" +
                    _Database.P("id") + ", " + _Database.P("mode") + ", " + _Database.P("ref") + ") RETURNING det_id;",
                    "id", id, "mode", (int)relative.Mode, "ref", relative.Reference == null ? null : relative.Reference.ReferenceID));
                foreach (RelativeLevel level in relative.RelativeLevels)
                {
                    // The levels need the det_id just returned, so they are inserted after their
                    // relative row.
                    level.RelativeLevelID = Convert.ToInt32(_Database.Scalar("INSERT INTO tbl_mast_relativelevels (det_id, level_type, warning_value, danger_value) VALUES (" +
                        _Database.P("det") + ", " + _Database.P("type") + ", " + _Database.P("warn") + ", " + _Database.P("danger") + ") RETURNING rl_id;",
                        "det", relative.RelativeModeID, "type", (int)level.LevelType, "warn", level.WarningDifference, "danger", level.DangerDifference));
                }
            }
        }

        /// <summary>
        /// The id goes into the insert only when PreserveID is set and the alarm has one; otherwise
        /// the database assigns it. Each insert gets a new uid.
        /// </summary>
        private int InsertAlarm(Alarm CurrentAlarm, bool PreserveID)
        {
            bool withID = PreserveID && CurrentAlarm.AlarmID.HasValue;
            object id = _Database.Scalar("INSERT INTO tbl_mast_alarmheader (" + (withID ? "ah_id, " : "") + "ah_name, trigger_on, soft_id, hard_id, node_id, template, uid) VALUES (" +
                (withID ? _Database.P("id") + ", " : "") + string.Join(", ", new[] { "name", "trig", "soft", "hard", "node", "tmpl", "uid" }.Select(n => _Database.P(n))) + ") RETURNING ah_id;",
                "id", CurrentAlarm.AlarmID, "name", CurrentAlarm.AlarmName, "trig", (int)CurrentAlarm.TriggerField,
                "soft", CurrentAlarm.AlarmSensor == null ? null : CurrentAlarm.AlarmSensor.SoftID, "hard", CurrentAlarm.AlarmSensor == null ? null : CurrentAlarm.AlarmSensor.HardID,
                "node", CurrentAlarm.NodeID, "tmpl", CurrentAlarm.Template, "uid", Guid.NewGuid());
            if (withID)
            {
                // After an insert with an explicit id, seq_alarmheader is moved to the highest
                // stored id so that inserts drawing from it do not reuse an id. Example: ids 1 to
                // 5 are stored and alarm 40 is inserted with its own id; the sequence is set to
                // 40, and the next plain insert gets 41.
                _Database.Run("SELECT setval('seq_alarmheader', GREATEST((SELECT MAX(ah_id) FROM tbl_mast_alarmheader), 1));");
            }
            // The id is written back before SaveModes, which keys every mode row on it.
            CurrentAlarm.AlarmID = Convert.ToInt32(id);
            SaveModes(CurrentAlarm);
            return CurrentAlarm.AlarmID.Value;
        }

        public bool SaveAlarm(Alarm CurrentAlarm)
        {
            // Always inserts a new header, even when the alarm already has an id; the old id is
            // replaced by the new one.
            InsertAlarm(CurrentAlarm, false);
            return true;
        }

        public bool SaveAlarm(Alarm CurrentAlarm, bool PreserveID)
        {
            InsertAlarm(CurrentAlarm, PreserveID);
            return true;
        }

        public int? SaveAndGetAlarmID(Alarm CurrentAlarm, IDbTransaction Trans)
        {
            return InsertAlarm(CurrentAlarm, false);
        }

        public Alarm SaveAndGetAlarm(Alarm CurrentAlarm)
        {
            // Reading the alarm back gives the caller the modes with full level names and colours.
            return GetAlarm(InsertAlarm(CurrentAlarm, false));
        }

        /// <summary>Stores an alarm of an instrument's data folder, or finds the same one; returns its id.</summary>
        public int? SaveAlarmSDT340(Alarm CurrentAlarm)
        {
            // An alarm with the same name, trigger field and sensor is updated in place, modes
            // included, instead of being inserted again. Importing the same alarm twice therefore
            // keeps one header.
            int? id = GetAlarmID(CurrentAlarm.AlarmName, CurrentAlarm.TriggerField,
                CurrentAlarm.AlarmSensor == null ? null : CurrentAlarm.AlarmSensor.SoftID, CurrentAlarm.AlarmSensor == null ? null : CurrentAlarm.AlarmSensor.HardID);
            if (id.HasValue)
            {
                CurrentAlarm.AlarmID = id;
                UpdateAlarm(CurrentAlarm);
                return id;
            }
            return InsertAlarm(CurrentAlarm, false);
        }

        public bool UpdateAlarm(Alarm CurrentAlarm)
        {
            // Only name, trigger and sensor change; node_id and template are kept. The modes are
            // rewritten only when a header row was updated, so an unknown id changes nothing and
            // returns false.
            bool done = _Database.Run("UPDATE tbl_mast_alarmheader SET ah_name = " + _Database.P("name") + ", trigger_on = " + _Database.P("trig") + ", soft_id = " + _Database.P("soft") +
                ", hard_id = " + _Database.P("hard") + " WHERE ah_id = " + _Database.P("id") + ";",
                "name", CurrentAlarm.AlarmName, "trig", (int)CurrentAlarm.TriggerField, "soft", CurrentAlarm.AlarmSensor == null ? null : CurrentAlarm.AlarmSensor.SoftID,
                "hard", CurrentAlarm.AlarmSensor == null ? null : CurrentAlarm.AlarmSensor.HardID, "id", CurrentAlarm.AlarmID) > 0;
            if (done)
            {
                SaveModes(CurrentAlarm);
            }
            return done;
        }

        public bool UpdateAlarm(Alarm CurrentAlarm, IDbTransaction Trans)
        {
            return UpdateAlarm(CurrentAlarm);
        }

        /// <summary>Makes the alarm the point's own alarm (not a template) and attaches it to the point.</summary>
        public bool UpdateAlarmInNode(Alarm CurrentAlarm)
        {
            // When NodeID is null, the header still loses its template flag, its node_id is
            // cleared and no attachment is made.
            _Database.Run("UPDATE tbl_mast_alarmheader SET node_id = " + _Database.P("node") + ", template = false WHERE ah_id = " + _Database.P("id") + ";",
                "node", CurrentAlarm.NodeID, "id", CurrentAlarm.AlarmID);
            // The check stops a second attachment row from being added; AttachAlarm also refreshes
            // the tree.
            if (CurrentAlarm.NodeID.HasValue && !IsAlarmAttached(CurrentAlarm.AlarmID.Value, CurrentAlarm.NodeID.Value))
            {
                AttachAlarm(CurrentAlarm.NodeID.Value, CurrentAlarm.AlarmID.Value);
            }
            return true;
        }

        /// <summary>Deletes the alarm with its modes and attachments.</summary>
        public bool DeleteAlarm(int AlarmID)
        {
            // Returns false when no header has the id.
            return _Database.Run("DELETE FROM tbl_mast_alarmheader WHERE ah_id = " + _Database.P("id") + ";", "id", AlarmID) > 0;
        }

        #endregion

        #region Attachments

        /// <summary>The alarms attached to the points (each alarm once).</summary>
        public List<Alarm> GetAttachedAlarms(string[] CategoryIDs, bool WithAlarmLevel)
        {
            // CategoryIDs are parsed as integers and matched against node_id, so a non-numeric id
            // throws before the query runs.
            return ReadAlarms(" AND H.ah_id IN (SELECT ah_id FROM tbl_mast_alarminnode WHERE node_id = ANY(" + _Database.P("nodes") + "))", WithAlarmLevel,
                "nodes", CategoryIDs.Select(i => Convert.ToInt32(i)).ToArray());
        }

        public bool IsAlarmAttached(int AlarmID)
        {
            // True when the alarm is attached to any point.
            return _Database.Scalar("SELECT an_id FROM tbl_mast_alarminnode WHERE ah_id = " + _Database.P("id") + " LIMIT 1;", "id", AlarmID) != null;
        }

        public bool IsAlarmAttached(int AlarmID, int CategoryID)
        {
            return _Database.Scalar("SELECT an_id FROM tbl_mast_alarminnode WHERE ah_id = " + _Database.P("id") + " AND node_id = " + _Database.P("node") + " LIMIT 1;",
                "id", AlarmID, "node", CategoryID) != null;
        }

        public bool IsAlarmAttached(int AlarmID, string[] CategoryIDs)
        {
            // CategoryIDs are parsed as integers; the result is true as soon as one of the points
            // has the alarm.
            return _Database.Scalar("SELECT an_id FROM tbl_mast_alarminnode WHERE ah_id = " + _Database.P("id") + " AND node_id = ANY(" + _Database.P("nodes") + ") LIMIT 1;",
                "id", AlarmID, "nodes", CategoryIDs.Select(i => Convert.ToInt32(i)).ToArray()) != null;
        }

        /// <summary>True when any alarm is attached to the point.</summary>
        public bool IsAlarmAttachedToNode(int CategoryID)
        {
            return _Database.Scalar("SELECT an_id FROM tbl_mast_alarminnode WHERE node_id = " + _Database.P("node") + " LIMIT 1;", "node", CategoryID) != null;
        }

        /// <summary>True when the point has its own alarm on the trigger field attached.</summary>
        public bool IsAlarmAttachedToNode(int CategoryID, AlarmBusinessLogic.FieldsOnTrigger TriggerField)
        {
            return _Database.Scalar("SELECT A.an_id FROM tbl_mast_alarminnode A JOIN tbl_mast_alarmheader H ON H.ah_id = A.ah_id WHERE A.node_id = " + _Database.P("node") +
                " AND H.template = false AND H.trigger_on = " + _Database.P("trig") + " LIMIT 1;", "node", CategoryID, "trig", (int)TriggerField) != null;
        }

        /// <summary>True when a template alarm on the trigger field is attached to the point.</summary>
        public bool IsTemplateAlarmAttachedToNode(int CategoryID, AlarmBusinessLogic.FieldsOnTrigger TriggerField)
        {
            return _Database.Scalar("SELECT A.an_id FROM tbl_mast_alarminnode A JOIN tbl_mast_alarmheader H ON H.ah_id = A.ah_id WHERE A.node_id = " + _Database.P("node") +
                " AND H.template = true AND H.trigger_on = " + _Database.P("trig") + " LIMIT 1;", "node", CategoryID, "trig", (int)TriggerField) != null;
        }

        public bool AttachAlarm(int CategoryID, int AlarmID)
        {
            // ON CONFLICT needs a unique constraint on (ah_id, node_id). With it, attaching an
            // alarm twice leaves one row and still returns true.
            _Database.Run("INSERT INTO tbl_mast_alarminnode (ah_id, node_id) VALUES (" + _Database.P("id") + ", " + _Database.P("node") + ") ON CONFLICT (ah_id, node_id) DO NOTHING;",
                "id", AlarmID, "node", CategoryID);
            // The tree's copy is refreshed even when no row was added.
            RefreshTreeAlarms(CategoryID);
            return true;
        }

        /// <summary>
        /// The tree's view of the point keeps the alarms now stored for it, as the main window only
        /// re-evaluates the level (NodeBusinessLogic.RefreshAlarm) after an attach or detach.
        /// </summary>
        private void RefreshTreeAlarms(int CategoryID)
        {
            // The as cast skips any point the tree does not hold as a CategoryView.
            Views.TreeView.CategoryView view = Node.NodeDataAccess.TreeNodes[CategoryID] as Views.TreeView.CategoryView;
            if (view != null)
                view.AttachedAlarms = GetAttachedAlarms(new string[] { CategoryID.ToString() }, true);
        }

        public bool AttachAlarm(string[] CategoryIDs, int AlarmID)
        {
            // Each point is attached and refreshed separately, which costs one insert and one
            // re-read per point.
            foreach (string categoryID in CategoryIDs)
            {
                AttachAlarm(Convert.ToInt32(categoryID), AlarmID);
            }
            return true;
        }

        /// <summary>Detaches an alarm from the point; the point's own alarm is deleted with it.</summary>
        public bool DetachAlarm(int CategoryID, int AlarmID)
        {
            // The three deletes remove the link, the point's starting value for the alarm, and the
            // header only when it is this point's own alarm. A template stays in place for its
            // other points.
            _Database.Run("DELETE FROM tbl_mast_alarminnode WHERE ah_id = " + _Database.P("id") + " AND node_id = " + _Database.P("node") + ";" +
                "DELETE FROM tbl_mast_relativevalues WHERE ah_id = " + _Database.P("id") + " AND node_id = " + _Database.P("node") + ";" +
                "DELETE FROM tbl_mast_alarmheader WHERE ah_id = " + _Database.P("id") + " AND template = false AND node_id = " + _Database.P("node") + ";",
                "id", AlarmID, "node", CategoryID);
            RefreshTreeAlarms(CategoryID);
            return true;
        }

        public bool DetachAllAlarms(int CategoryID)
        {
            // Runs the same three deletes for every alarm on the point: its own alarms are
            // deleted, templates only detached.
            _Database.Run("DELETE FROM tbl_mast_alarminnode WHERE node_id = " + _Database.P("node") + ";" +
                "DELETE FROM tbl_mast_relativevalues WHERE node_id = " + _Database.P("node") + ";" +
                "DELETE FROM tbl_mast_alarmheader WHERE template = false AND node_id = " + _Database.P("node") + ";", "node", CategoryID);
            RefreshTreeAlarms(CategoryID);
            return true;
        }

        /// <summary>The points the alarm is attached to.</summary>
        public List<Node.NodeBase> GetAttachedNodes(int AlarmID)
        {
            List<int> ids = new List<int>();
            using (IDataReader dr = _Database.Reader("SELECT node_id FROM tbl_mast_alarminnode WHERE ah_id = " + _Database.P("id") + " ORDER BY node_id;", "id", AlarmID))
            {
                while (dr.Read())
                {
                    ids.Add(Convert.ToInt32(dr["node_id"]));
                }
            }
            Node.NodeBusinessLogic nodes = new Node.NodeBusinessLogic();
            // Ids that RetrieveNode cannot resolve are dropped, so the list can be shorter than
            // the attachment rows.
            return ids.Select(id => nodes.RetrieveNode(id)).Where(n => n != null).ToList();
        }

        #endregion

        #region References and relative values

        /// <summary>A reference reading of relative alarms (tbl_mast_mesreference).</summary>
        public AlarmReference GetAlarmReference(AlarmBusinessLogic.FieldsOnTrigger TriggerField, int ReferenceID)
        {
            using (IDataReader dr = _Database.Reader("SELECT ref_id, mes_id, node_id, ref_value FROM tbl_mast_mesreference WHERE ref_id = " + _Database.P("id") + ";", "id", ReferenceID))
            {
                if (!dr.Read())
                {
                    // Null when the id has no reference row.
                    return null;
                }
                AlarmReference reference = new AlarmReference();
                reference.ReferenceID = Convert.ToInt32(dr["ref_id"]);
                reference.MeasurementID = DbParams.ToInt(dr["mes_id"]);
                reference.NodeID = Convert.ToInt32(dr["node_id"]);
                reference.ReferenceValue = DbParams.ToDouble(dr["ref_value"]);
                return reference;
            }
        }

        /// <summary>The reference readings of the points measured with the sensor, for choosing one.</summary>
        public List<Views.Alarm.AlarmReferenceView> GetAlarmReferenceViews(AlarmBusinessLogic.FieldsOnTrigger TriggerField, string SoftID)
        {
            Sensor.Sensor sensor = new Sensor.SensorDataAccess().GetSensor(SoftID);
            // Without a known sensor or table, no measurement join is made and every date comes
            // back empty.
            string table = sensor == null ? null : Measurement.MeasurementDataAccess.GetTableName(sensor.SensorGroupType);
            List<Views.Alarm.AlarmReferenceView> views = new List<Views.Alarm.AlarmReferenceView>();
            List<KeyValuePair<int, Views.Alarm.AlarmReferenceView>> nodes = new List<KeyValuePair<int, Views.Alarm.AlarmReferenceView>>();
            // The left join keeps references whose reading is gone, with an empty date. Only
            // active references of points on this sensor are listed, grouped by point.
            using (IDataReader dr = _Database.Reader("SELECT R.ref_id, R.node_id, R.ref_value" + (table == null ? ", NULL AS mes_datetime" : ", M.mes_datetime") +
                " FROM tbl_mast_mesreference R JOIN tbl_mast_categorydetail C ON C.node_id = R.node_id" +
                (table == null ? "" : " LEFT JOIN " + table + " M ON M.mes_id = R.mes_id") +
                " WHERE R.active = true AND C.soft_id = " + _Database.P("soft") + " ORDER BY R.node_id, R.ref_id;", "soft", SoftID))
            {
                while (dr.Read())
                {
                    Views.Alarm.AlarmReferenceView view = new Views.Alarm.AlarmReferenceView();
                    view.ReferenceID = Convert.ToInt32(dr["ref_id"]);
                    // The value and the date are turned into text with the current culture.
                    view.ReferenceValue = dr["ref_value"] == DBNull.Value ? string.Empty : Convert.ToDouble(dr["ref_value"]).ToString();
                    view.MeasuredDate = dr["mes_datetime"] == DBNull.Value ? string.Empty : Convert.ToDateTime(dr["mes_datetime"]).ToString();
                    nodes.Add(new KeyValuePair<int, Views.Alarm.AlarmReferenceView>(Convert.ToInt32(dr["node_id"]), view));
                    views.Add(view);
                }
            }
            // Paths are looked up after the reader is closed, one call per reference.
            Node.NodeBusinessLogic nodeLogic = new Node.NodeBusinessLogic();
            foreach (KeyValuePair<int, Views.Alarm.AlarmReferenceView> node in nodes)
            {
                node.Value.NodePath = nodeLogic.RetrieveNodeFullPath(node.Key);
            }
            return views;
        }

        /// <summary>The starting values of the relative alarms on the given points.</summary>
        public List<RelativeValues> GetRelativeValues(List<Alarm> Alarms, List<string> NodeIds)
        {
            List<RelativeValues> list = new List<RelativeValues>();
            // Alarms without an id are left out of the filter, and node ids are parsed as
            // integers.
            using (IDataReader dr = _Database.Reader("SELECT ah_id, node_id, rel_value FROM tbl_mast_relativevalues WHERE ah_id = ANY(" + _Database.P("alarms") + ") AND node_id = ANY(" + _Database.P("nodes") + ");",
                "alarms", Alarms.Where(a => a.AlarmID.HasValue).Select(a => a.AlarmID.Value).ToArray(), "nodes", NodeIds.Select(n => Convert.ToInt32(n)).ToArray()))
            {
                while (dr.Read())
                {
                    RelativeValues value = new RelativeValues();
                    value.AlarmID = Convert.ToInt32(dr["ah_id"]);
                    value.NodeID = Convert.ToInt32(dr["node_id"]);
                    value.RelativeValue = DbParams.ToDouble(dr["rel_value"]);
                    list.Add(value);
                }
            }
            return list;
        }

        public bool SaveRelatieveValues(List<RelativeValues> RelativeValues)
        {
            foreach (RelativeValues value in RelativeValues)
            {
                // Each alarm and point keeps one starting value, replaced when it already exists;
                // every value is sent as a separate statement.
                _Database.Run("INSERT INTO tbl_mast_relativevalues (ah_id, node_id, rel_value) VALUES (" + _Database.P("id") + ", " + _Database.P("node") + ", " + _Database.P("value") + ")" +
                    " ON CONFLICT (ah_id, node_id) DO UPDATE SET rel_value = EXCLUDED.rel_value;",
                    "id", value.AlarmID, "node", value.NodeID, "value", value.RelativeValue);
            }
            return true;
        }

        #endregion
    }
}
