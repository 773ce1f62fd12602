/*
 * Reads, stores and deletes readings in one table per sensor group (GetTableName picks it),
 * together with their wave files in tbl_trans_wavefiles and their reference rows in
 * tbl_mast_mesreference. On the read side, the typed public getters go through ReadOfPoints or
 * ReadOne to ReadReadings. ReadReadings loads all matching rows into a DataTable, builds one
 * Lookups for the call, maps each row with ReadReading (NewReading picks the class by group) and
 * then attaches wave files if asked. On the write side, Columns and ValueColumns build one list of
 * column/value pairs; that list supplies both the SQL column names and, through NameValues, the
 * parameters. A new reading's row is inserted first, so it has a mes_id before its wave file is
 * stored under that id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using UltraWave_Suite.Database;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.Measurement
{
    /// <summary>
    /// Reading, storing and deleting readings, their wave files and reference readings.
    /// </summary>
    public partial class MeasurementDataAccess
    {
        /// <summary>
        /// The shared columns of every reading table. From node_id on, they are the same names in
        /// the same order that Columns writes, so a column added to one belongs in the other too.
        /// </summary>
        private const string BaseColumns =
            "mes_id, node_id, mes_datetime, sen_id, op_id, mes_flag, mes_recordtime, mes_samplerate, mes_sensitivity, mes_volume, mes_lpfilter, mes_resonant, mes_mixer, " +
            "mes_sensor_serial, mes_instrument_serial, mes_sensor_lcdate, mes_instrument_lcdate, mes_alarm_level, mes_lube_alarm_status";

        #region Columns of each kind of reading

        /// <summary>The value columns of a sensor group and the reading's values for them.</summary>
        private static List<KeyValuePair<string, object>> ValueColumns(MeasurementBase m, SensorBusinessLogic.SensorGroups group)
        {
            // Pairs are kept in insertion order; SaveMeasurement and UpdateMeasurement rely on
            // that order being the same for names and placeholders.
            List<KeyValuePair<string, object>> v = new List<KeyValuePair<string, object>>();
            Action<string, object> add = (c, o) => v.Add(new KeyValuePair<string, object>(c, o));
            // The columns depend on the group argument, not on the reading's runtime class. The
            // casts below throw InvalidCastException unless the reading is of the class NewReading
            // makes for that group.
            switch (group)
            {
                // The basic and extended ultrasound and acoustic groups share one branch; an
                // ExtendedMeasurement adds mes_avg_rpm after the basic columns.
                case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                case SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                    BasicMeasurement b = (BasicMeasurement)m;
                    add("mes_rms", b.MeasuredPrimeValue);
                    add("mes_peak", b.MeasuredPeakValue);
                    add("mes_realpeak", b.RealPeakValue);
                    add("mes_nb_grease_shot", b.NbGreaseShot);
                    // A missing grease, grease gun or bearing gives null for its id column rather
                    // than throwing.
                    add("mes_grease_id", b.Grease == null ? null : b.Grease.GreaseID);
                    add("mes_greasegun_id", b.GreaseGun == null ? null : b.GreaseGun.GreaseGunID);
                    add("mes_bearing_id", b.Bearing == null ? null : b.Bearing.BearingID);
                    if (m is ExtendedMeasurement)
                    {
                        add("mes_avg_rpm", ((ExtendedMeasurement)m).AverageRPM);
                    }
                    break;
                // Both accelerometer groups write rms, real peak and speed; only an
                // AcceleroDynamicMeasurement adds mes_avg_rpm.
                case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                    AcceleroStaticMeasurement a = (AcceleroStaticMeasurement)m;
                    add("mes_rms", a.MeasuredPrimeValue);
                    add("mes_realpeak", a.RealPeakValue);
                    add("mes_speed", a.Speed);
                    if (m is AcceleroDynamicMeasurement)
                    {
                        add("mes_avg_rpm", ((AcceleroDynamicMeasurement)m).AverageRPM);
                    }
                    break;
                // In the humidity table the main value goes to mes_dry, not mes_rms.
                case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                    add("mes_dry", m.MeasuredPrimeValue);
                    add("mes_relativehumidity", ((HumidityMeasurement)m).MeasuredRelativeHumidityValue);
                    break;
                // The temperature table keeps its main value in mes_rms and adds emissivity.
                case SensorBusinessLogic.SensorGroups.Tempreture:
                    add("mes_rms", m.MeasuredPrimeValue);
                    add("mes_emissivity", ((TemperatureMeasurement)m).Emissivity);
                    break;
                // RPM, mass flow and any other group store only the main value in mes_rms.
                default:
                    add("mes_rms", m.MeasuredPrimeValue);
                    break;
            }
            return v;
        }

        /// <summary>
        /// DateTime.MinValue stands for "no date" and is written as null; ReadReading leaves the
        /// property unset when the column is null, so the round trip keeps the unset value.
        /// </summary>
        private static object Date(DateTime value)
        {
            return value == DateTime.MinValue ? (object)null : value;
        }

        /// <summary>All columns of the reading (without mes_id) and their values.</summary>
        private static List<KeyValuePair<string, object>> Columns(MeasurementBase m, SensorBusinessLogic.SensorGroups group)
        {
            // mes_id is left out so the same list can drive an INSERT (the database returns the
            // id) and the SET part of an UPDATE. mes_flag is stored as a short, and the lube
            // status is written only for a BasicMeasurement.
            List<KeyValuePair<string, object>> v = new List<KeyValuePair<string, object>>()
            {
                new KeyValuePair<string, object>("node_id", m.CategoryID),
                new KeyValuePair<string, object>("mes_datetime", m.MeasuredDateTime),
                new KeyValuePair<string, object>("sen_id", m.Sensor == null ? null : m.Sensor.SensorID),
                new KeyValuePair<string, object>("op_id", m.Operator == null ? null : m.Operator.OperatorID),
                new KeyValuePair<string, object>("mes_flag", (short)m.MeasurementSatus),
                new KeyValuePair<string, object>("mes_recordtime", m.RecordTime),
                new KeyValuePair<string, object>("mes_samplerate", m.Samplerate),
                new KeyValuePair<string, object>("mes_sensitivity", m.Sensitivity),
                new KeyValuePair<string, object>("mes_volume", m.Volume),
                new KeyValuePair<string, object>("mes_lpfilter", m.LPFilterFrequency),
                new KeyValuePair<string, object>("mes_resonant", m.ResonantFrequency),
                new KeyValuePair<string, object>("mes_mixer", m.MixerFrequency),
                new KeyValuePair<string, object>("mes_sensor_serial", m.SensorSerial),
                new KeyValuePair<string, object>("mes_instrument_serial", m.InstrumentSerial),
                new KeyValuePair<string, object>("mes_sensor_lcdate", Date(m.SensorLCDateTime)),
                new KeyValuePair<string, object>("mes_instrument_lcdate", Date(m.InstrumentLCDateTime)),
                new KeyValuePair<string, object>("mes_alarm_level", m.MeasurementAlarmLevel == null ? null : m.MeasurementAlarmLevel.LevelID),
                new KeyValuePair<string, object>("mes_lube_alarm_status", m is BasicMeasurement ? ((BasicMeasurement)m).LubeAlarmStatus : null),
            };
            // Group columns go after the shared ones. For example, an ultrasound basic reading
            // yields the 18 shared pairs followed by rms, peak, real peak, grease shots, grease,
            // gun and bearing.
            v.AddRange(ValueColumns(m, group));
            return v;
        }

        /// <summary>
        /// Flattens the pairs into the alternating name, value form the _Database calls take. For
        /// example, [("node_id", 5), ("mes_rms", 1.2)] becomes ["node_id", 5, "mes_rms", 1.2].
        /// </summary>
        private static object[] NameValues(IEnumerable<KeyValuePair<string, object>> columns)
        {
            return columns.SelectMany(c => new object[] { c.Key, c.Value }).ToArray();
        }

        #endregion

        #region Read

        /// <summary>Lookups shared by the readings of one read (sensors, operators, levels).</summary>
        private class Lookups
        {
            /// <summary>
            /// Copies of the read's flags; ReadReading checks WithSensor and WithAlarmLevel before
            /// using the matching dictionary.
            /// </summary>
            public bool WithSensor, WithOperator, WithAlarmLevel;
            /// <summary>
            /// Keyed by SensorID; left null unless WithSensor, so it may only be used behind that
            /// flag.
            /// </summary>
            public Dictionary<int, Sensor.Sensor> Sensors;
            /// <summary>
            /// Created empty and filled as rows are read, so each operator id is fetched at most
            /// once per ReadReadings call.
            /// </summary>
            public Dictionary<int, Operator.Operator> Operators = new Dictionary<int, Operator.Operator>();
            /// <summary>
            /// Keyed by LevelID; left null unless WithAlarmLevel.
            /// </summary>
            public Dictionary<int, Alarm.AlarmLevel> Levels;
        }

        /// <summary>
        /// Picks the class for a group. ValueColumns and ReadReading cast to these classes, so this
        /// switch and theirs have to agree.
        /// </summary>
        private static MeasurementBase NewReading(SensorBusinessLogic.SensorGroups group)
        {
            switch (group)
            {
                case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                case SensorBusinessLogic.SensorGroups.Acoustic_Basic: return new BasicMeasurement();
                case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                case SensorBusinessLogic.SensorGroups.Acoustic_Extended: return new ExtendedMeasurement();
                case SensorBusinessLogic.SensorGroups.Accelerometer_Basic: return new AcceleroStaticMeasurement();
                case SensorBusinessLogic.SensorGroups.Accelerometer_Extended: return new AcceleroDynamicMeasurement();
                case SensorBusinessLogic.SensorGroups.Humidity_Temperature: return new HumidityMeasurement();
                case SensorBusinessLogic.SensorGroups.RPM: return new RPMMeasurement();
                case SensorBusinessLogic.SensorGroups.Tempreture: return new TemperatureMeasurement();
                case SensorBusinessLogic.SensorGroups.MassFlow: return new MFLMeasurement();
                default: return new MeasurementBase();
            }
        }

        /// <summary>
        /// Maps one row to a reading. mes_id, node_id, mes_datetime and mes_flag go through Convert
        /// and must not be null; the other columns go through the DbParams helpers into nullable
        /// properties.
        /// </summary>
        private MeasurementBase ReadReading(IDataRecord dr, SensorBusinessLogic.SensorGroups group, Lookups look)
        {
            MeasurementBase m = NewReading(group);
            m.MeasurementID = Convert.ToInt32(dr["mes_id"]);
            m.CategoryID = Convert.ToInt32(dr["node_id"]);
            m.MeasuredDateTime = Convert.ToDateTime(dr["mes_datetime"]);
            m.MeasurementSatus = (MeasurementBusinessLogic.MeasurementStatusFlag)Convert.ToInt32(dr["mes_flag"]);
            m.RecordTime = DbParams.ToInt(dr["mes_recordtime"]);
            m.Samplerate = DbParams.ToInt(dr["mes_samplerate"]);
            m.Sensitivity = DbParams.ToDouble(dr["mes_sensitivity"]);
            m.Volume = DbParams.ToDouble(dr["mes_volume"]);
            m.LPFilterFrequency = DbParams.ToInt(dr["mes_lpfilter"]);
            m.ResonantFrequency = DbParams.ToInt(dr["mes_resonant"]);
            m.MixerFrequency = DbParams.ToInt(dr["mes_mixer"]);
            m.SensorSerial = DbParams.ToInt(dr["mes_sensor_serial"]);
            m.InstrumentSerial = DbParams.ToInt(dr["mes_instrument_serial"]);
            // The calibration dates are set only when present, so a null column leaves the
            // property at whatever the new object holds.
            if (dr["mes_sensor_lcdate"] != DBNull.Value) m.SensorLCDateTime = Convert.ToDateTime(dr["mes_sensor_lcdate"]);
            if (dr["mes_instrument_lcdate"] != DBNull.Value) m.InstrumentLCDateTime = Convert.ToDateTime(dr["mes_instrument_lcdate"]);

            int? senID = DbParams.ToInt(dr["sen_id"]);
            // TryGetValue gives null for an id not in the dictionary, so a reading whose sensor is
            // no longer listed gets a null Sensor and no error.
            if (look.WithSensor && senID.HasValue)
            {
                Sensor.Sensor sensor;
                look.Sensors.TryGetValue(senID.Value, out sensor);
                m.Sensor = sensor;
            }
            int? opID = DbParams.ToInt(dr["op_id"]);
            // A reading always keeps its operator: the copy of readings (DataTransfer) reads them
            // without operator details and still saves and maps their operators.
            if (opID.HasValue)
            {
                Operator.Operator op;
                // Whatever GetOperator returns is cached under its id, so later rows with the same
                // operator reuse it without another call.
                if (!look.Operators.TryGetValue(opID.Value, out op))
                {
                    op = new Operator.OperatorDataAccess().GetOperator(opID.Value);
                    look.Operators[opID.Value] = op;
                }
                m.Operator = op;
            }
            int? level = DbParams.ToInt(dr["mes_alarm_level"]);
            // Same pattern as the sensor: an unknown level id leaves MeasurementAlarmLevel null.
            if (look.WithAlarmLevel && level.HasValue)
            {
                Alarm.AlarmLevel alarmLevel;
                look.Levels.TryGetValue(level.Value, out alarmLevel);
                m.MeasurementAlarmLevel = alarmLevel;
            }

            // Mirrors the switch in ValueColumns column by column; a column added to one side has
            // to be added to the other, or it is written but never read back (or the reverse).
            switch (group)
            {
                case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                case SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                    BasicMeasurement b = (BasicMeasurement)m;
                    b.MeasuredPrimeValue = DbParams.ToDouble(dr["mes_rms"]);
                    b.MeasuredPeakValue = DbParams.ToDouble(dr["mes_peak"]);
                    b.RealPeakValue = DbParams.ToDouble(dr["mes_realpeak"]);
                    b.NbGreaseShot = DbParams.ToDouble(dr["mes_nb_grease_shot"]);
                    // The lube status is read only in this branch, although Columns writes it for
                    // every BasicMeasurement.
                    b.LubeAlarmStatus = DbParams.ToInt(dr["mes_lube_alarm_status"]);
                    int? grease = DbParams.ToInt(dr["mes_grease_id"]);
                    // Grease and grease gun are looked up through their business logic for each
                    // row; they are not cached in Lookups.
                    if (grease.HasValue) b.Grease = Grease.GreaseBusinessLogic.FindGrease(grease.Value);
                    int? gun = DbParams.ToInt(dr["mes_greasegun_id"]);
                    if (gun.HasValue) b.GreaseGun = GreaseGun.GreaseGunBusinessLogic.FindGreaseGun(gun.Value);
                    int? bearing = DbParams.ToInt(dr["mes_bearing_id"]);
                    // Only the bearing's id is restored; no other bearing details are loaded here.
                    if (bearing.HasValue) b.Bearing = new Bearing.Bearing() { BearingID = bearing };
                    if (m is ExtendedMeasurement) ((ExtendedMeasurement)m).AverageRPM = DbParams.ToInt(dr["mes_avg_rpm"]);
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                    AcceleroStaticMeasurement a = (AcceleroStaticMeasurement)m;
                    a.MeasuredPrimeValue = DbParams.ToDouble(dr["mes_rms"]);
                    a.RealPeakValue = DbParams.ToDouble(dr["mes_realpeak"]);
                    a.Speed = DbParams.ToDouble(dr["mes_speed"]);
                    if (m is AcceleroDynamicMeasurement) ((AcceleroDynamicMeasurement)m).AverageRPM = DbParams.ToInt(dr["mes_avg_rpm"]);
                    break;
                case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                    m.MeasuredPrimeValue = DbParams.ToDouble(dr["mes_dry"]);
                    ((HumidityMeasurement)m).MeasuredRelativeHumidityValue = DbParams.ToDouble(dr["mes_relativehumidity"]);
                    break;
                case SensorBusinessLogic.SensorGroups.Tempreture:
                    m.MeasuredPrimeValue = DbParams.ToDouble(dr["mes_rms"]);
                    ((TemperatureMeasurement)m).Emissivity = DbParams.ToDouble(dr["mes_emissivity"]);
                    break;
                default:
                    m.MeasuredPrimeValue = DbParams.ToDouble(dr["mes_rms"]);
                    break;
            }
            return m;
        }

        /// <summary>
        /// The readings of the points (node ids) of a sensor group; Filter is an SQL tail of the
        /// callers ("and date(mes_datetime) >= … order by mes_datetime", "order by mes_datetime desc limit 5").
        /// With WaveFile the wave file (with WaveData its samples) comes with each reading.
        /// </summary>
        private List<T> ReadReadings<T>(SensorBusinessLogic.SensorGroups group, string where, object[] nameValues, bool WithSensor, bool WithOperator, bool WithAlarmLevel,
            bool WaveFile, bool WaveData, string Filter) where T : MeasurementBase
        {
            // One Lookups per call, shared by every row of the result.
            Lookups look = new Lookups() { WithSensor = WithSensor, WithOperator = WithOperator, WithAlarmLevel = WithAlarmLevel };
            if (WithSensor)
            {
                // Sensors without an id are skipped, and when two sensors share an id the first
                // one is kept, so the dictionary build cannot fail on duplicates.
                look.Sensors = new SensorDataAccess().AllSensors.Where(s => s.SensorID.HasValue).GroupBy(s => s.SensorID.Value).ToDictionary(g => g.Key, g => g.First());
            }
            if (WithAlarmLevel)
            {
                // ToDictionary needs every level to have a LevelID and no two to share one;
                // otherwise this line throws.
                look.Levels = new Alarm.AlarmDataAccess().GetAllAlarmLevels().ToDictionary(l => l.LevelID.Value);
            }
            List<T> list = new List<T>();
            DataTable rows = new DataTable();
            // Only active rows are read. The caller's where part uses parameters, while Filter is
            // appended as SQL text. With no Filter the rows come ordered by mes_datetime, then
            // mes_id; with a Filter the caller's tail sets any order, e.g. "... WHERE active =
            // true AND node_id = ANY(...) order by mes_datetime desc limit 5;".
            using (IDataReader dr = _Database.Reader("SELECT * FROM " + GetTableName(group) + " WHERE active = true AND " + where + " " + (Filter ?? string.Empty) +
                (String.IsNullOrEmpty(Filter) ? " ORDER BY mes_datetime, mes_id" : "") + ";", nameValues))
            {
                // Every row is loaded and the reader closed before any mapping, because
                // ReadReading and GetWaveFile go on to call other data access while the rows are
                // being processed.
                rows.Load(dr);
            }
            foreach (DataRow row in rows.Rows)
            {
                // The cast to T throws if the group's class is not a T; GetMeasurement asks for
                // MeasurementBase, which every group's class satisfies.
                list.Add((T)ReadReading(new DataRowRecord(row), group, look));
            }
            // One GetWaveFile query per reading. The ids are read from non-null columns, so their
            // Value is always set here.
            if (WaveFile)
            {
                foreach (T m in list)
                {
                    // Only ExtendedMeasurement and AcceleroDynamicMeasurement take the wave file;
                    // for other classes it is not attached.
                    WaveFile wave = GetWaveFile(m.MeasurementID.Value, m.CategoryID.Value, WaveData);
                    if (m is ExtendedMeasurement) ((ExtendedMeasurement)(object)m).AttachedWaveFile = wave;
                    else if (m is AcceleroDynamicMeasurement) ((AcceleroDynamicMeasurement)(object)m).AttachedWaveFile = wave;
                }
            }
            return list;
        }

        /// <summary>An IDataRecord over a DataRow (so the rows can be read after the reader is closed).</summary>
        private class DataRowRecord : IDataRecord
        {
            /// <summary>
            /// Wraps a row that was loaded into the DataTable in ReadReadings.
            /// </summary>
            private readonly DataRow _Row;
            public DataRowRecord(DataRow row) { _Row = row; }
            /// <summary>
            /// A column the table lacks reads as DBNull, the same as a null value, instead of
            /// throwing as DataRow would. That lets ReadReading ask by name for columns that only
            /// some group tables have.
            /// </summary>
            public object this[string name] { get { return _Row.Table.Columns.Contains(name) ? _Row[name] : DBNull.Value; } }
            public object this[int i] { get { return _Row[i]; } }
            public int FieldCount { get { return _Row.Table.Columns.Count; } }
            public string GetName(int i) { return _Row.Table.Columns[i].ColumnName; }
            /// <summary>
            /// Gives -1 for an unknown name, as DataColumnCollection.IndexOf does.
            /// </summary>
            public int GetOrdinal(string name) { return _Row.Table.Columns.IndexOf(name); }
            public object GetValue(int i) { return _Row[i]; }
            public bool IsDBNull(int i) { return _Row[i] == DBNull.Value; }
            public bool GetBoolean(int i) { return Convert.ToBoolean(_Row[i]); }
            public byte GetByte(int i) { return Convert.ToByte(_Row[i]); }
            /// <summary>
            /// Byte, char and nested-reader access are not supported; ReadReading only uses the
            /// name indexer.
            /// </summary>
            public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length) { throw new NotSupportedException(); }
            public char GetChar(int i) { return Convert.ToChar(_Row[i]); }
            public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) { throw new NotSupportedException(); }
            public IDataReader GetData(int i) { throw new NotSupportedException(); }
            public string GetDataTypeName(int i) { return _Row.Table.Columns[i].DataType.Name; }
            public DateTime GetDateTime(int i) { return Convert.ToDateTime(_Row[i]); }
            public decimal GetDecimal(int i) { return Convert.ToDecimal(_Row[i]); }
            public double GetDouble(int i) { return Convert.ToDouble(_Row[i]); }
            public Type GetFieldType(int i) { return _Row.Table.Columns[i].DataType; }
            public float GetFloat(int i) { return Convert.ToSingle(_Row[i]); }
            /// <summary>
            /// Unboxes directly, so the stored value must already be a Guid.
            /// </summary>
            public Guid GetGuid(int i) { return (Guid)_Row[i]; }
            public short GetInt16(int i) { return Convert.ToInt16(_Row[i]); }
            public int GetInt32(int i) { return Convert.ToInt32(_Row[i]); }
            public long GetInt64(int i) { return Convert.ToInt64(_Row[i]); }
            public string GetString(int i) { return Convert.ToString(_Row[i]); }
            /// <summary>
            /// Copies as many values as both the array and the row allow and returns that count; a
            /// 5-slot array over a 20-column row gets the first 5 and returns 5.
            /// </summary>
            public int GetValues(object[] values) { int n = Math.Min(values.Length, FieldCount); for (int i = 0; i < n; i++) values[i] = _Row[i]; return n; }
        }

        /// <summary>
        /// Reads the readings of several points of one group; each entry of CategoryIDs is a node
        /// id as text.
        /// </summary>
        private List<T> ReadOfPoints<T>(SensorBusinessLogic.SensorGroups group, string[] CategoryIDs, bool WithSensor, bool WithOperator, bool WithAlarmLevel, bool WaveFile, bool WaveData, string Filter)
            where T : MeasurementBase
        {
            // A null array becomes empty, so ANY matches nothing and the result is an empty list.
            // A non-numeric entry throws FormatException from Convert.ToInt32.
            int[] ids = (CategoryIDs ?? new string[0]).Select(i => Convert.ToInt32(i)).ToArray();
            // The ids travel as one array parameter for the PostgreSQL ANY test instead of being
            // written into the SQL.
            return ReadReadings<T>(group, "node_id = ANY(" + _Database.P("ids") + ")", new object[] { "ids", ids }, WithSensor, WithOperator, WithAlarmLevel, WaveFile, WaveData, Filter);
        }

        /// <summary>
        /// Reads one reading with sensor, operator and alarm level. WaveFile also stands for
        /// WaveData, so a loaded wave file always brings its samples.
        /// </summary>
        private T ReadOne<T>(SensorBusinessLogic.SensorGroups group, int MeasurementID, bool WaveFile) where T : MeasurementBase
        {
            // FirstOrDefault gives null when no active row has this id.
            return ReadReadings<T>(group, "mes_id = " + _Database.P("id"), new object[] { "id", MeasurementID }, true, true, true, WaveFile, WaveFile, null).FirstOrDefault();
        }

        /// <summary>
        /// The basic, static, humidity, RPM, temperature and mass-flow getters never load wave
        /// files.
        /// </summary>
        public List<BasicMeasurement> GetUltrasoundBasicMeasurements(string[] CategoryIDs, bool WithSensor, bool WithOperator, bool WithAlarmLevel, string Filter)
        { return ReadOfPoints<BasicMeasurement>(SensorBusinessLogic.SensorGroups.Ultrasound_Basic, CategoryIDs, WithSensor, WithOperator, WithAlarmLevel, false, false, Filter); }

        public List<BasicMeasurement> GetAcousticBasicMeasurements(string[] CategoryIDs, bool WithSensor, bool WithOperator, bool WithAlarmLevel, string Filter)
        { return ReadOfPoints<BasicMeasurement>(SensorBusinessLogic.SensorGroups.Acoustic_Basic, CategoryIDs, WithSensor, WithOperator, WithAlarmLevel, false, false, Filter); }

        public List<AcceleroStaticMeasurement> GetAcceleroStaticMeasurements(string[] CategoryIDs, bool WithSensor, bool WithOperator, bool WithAlarmLevel, string Filter)
        { return ReadOfPoints<AcceleroStaticMeasurement>(SensorBusinessLogic.SensorGroups.Accelerometer_Basic, CategoryIDs, WithSensor, WithOperator, WithAlarmLevel, false, false, Filter); }

        public List<HumidityMeasurement> GetHumidityMeasurements(string[] CategoryIDs, bool WithSensor, bool WithOperator, bool WithAlarmLevel, string Filter)
        { return ReadOfPoints<HumidityMeasurement>(SensorBusinessLogic.SensorGroups.Humidity_Temperature, CategoryIDs, WithSensor, WithOperator, WithAlarmLevel, false, false, Filter); }

        public List<RPMMeasurement> GetRPMMeasurements(string[] CategoryIDs, bool WithSensor, bool WithOperator, bool WithAlarmLevel, string Filter)
        { return ReadOfPoints<RPMMeasurement>(SensorBusinessLogic.SensorGroups.RPM, CategoryIDs, WithSensor, WithOperator, WithAlarmLevel, false, false, Filter); }

        public List<TemperatureMeasurement> GetTemperatureMeasurements(string[] CategoryIDs, bool WithSensor, bool WithOperator, bool WithAlarmLevel, string Filter)
        { return ReadOfPoints<TemperatureMeasurement>(SensorBusinessLogic.SensorGroups.Tempreture, CategoryIDs, WithSensor, WithOperator, WithAlarmLevel, false, false, Filter); }

        public List<MFLMeasurement> GetMFLMeasurements(string[] CategoryIDs, bool WithSensor, bool WithOperator, bool WithAlarmLevel, string Filter)
        { return ReadOfPoints<MFLMeasurement>(SensorBusinessLogic.SensorGroups.MassFlow, CategoryIDs, WithSensor, WithOperator, WithAlarmLevel, false, false, Filter); }

        /// <summary>
        /// For the extended and dynamic groups, WithWaveData only counts when WithWaveFile is true,
        /// since samples are fetched only together with the file.
        /// </summary>
        public List<ExtendedMeasurement> GetUltrasoundExtendedMeasurements(string[] CategoryIDs, bool WithSensor, bool WithOperator, bool WithAlarmLevel, bool WithWaveFile, bool WithWaveData, string Filter)
        { return ReadOfPoints<ExtendedMeasurement>(SensorBusinessLogic.SensorGroups.Ultrasound_Extended, CategoryIDs, WithSensor, WithOperator, WithAlarmLevel, WithWaveFile, WithWaveData, Filter); }

        public List<ExtendedMeasurement> GetAcousticExtendedMeasurements(string[] CategoryIDs, bool WithSensor, bool WithOperator, bool WithAlarmLevel, bool WithWaveFile, bool WithWaveData, string Filter)
        { return ReadOfPoints<ExtendedMeasurement>(SensorBusinessLogic.SensorGroups.Acoustic_Extended, CategoryIDs, WithSensor, WithOperator, WithAlarmLevel, WithWaveFile, WithWaveData, Filter); }

        public List<AcceleroDynamicMeasurement> GetAcceleroDynamicMeasurements(string[] CategoryIDs, bool WithSensor, bool WithOperator, bool WithAlarmLevel, bool WithWaveFile, bool WithWaveData, string Filter)
        { return ReadOfPoints<AcceleroDynamicMeasurement>(SensorBusinessLogic.SensorGroups.Accelerometer_Extended, CategoryIDs, WithSensor, WithOperator, WithAlarmLevel, WithWaveFile, WithWaveData, Filter); }

        /// <summary>
        /// Single-reading getters: the extended and dynamic ones bring the wave file with its
        /// samples, the others bring none.
        /// </summary>
        public BasicMeasurement GetUltrasoundBasicMeasurement(int MeasurementID) { return ReadOne<BasicMeasurement>(SensorBusinessLogic.SensorGroups.Ultrasound_Basic, MeasurementID, false); }
        public BasicMeasurement GetAcousticBasicMeasurement(int MeasurementID) { return ReadOne<BasicMeasurement>(SensorBusinessLogic.SensorGroups.Acoustic_Basic, MeasurementID, false); }
        public ExtendedMeasurement GetUltrasoundExtendedMeasurement(int MeasurementID) { return ReadOne<ExtendedMeasurement>(SensorBusinessLogic.SensorGroups.Ultrasound_Extended, MeasurementID, true); }
        public ExtendedMeasurement GetAcousticExtendedMeasurement(int MeasurementID) { return ReadOne<ExtendedMeasurement>(SensorBusinessLogic.SensorGroups.Acoustic_Extended, MeasurementID, true); }
        public AcceleroStaticMeasurement GetAcceleroStaticMeasurement(int MeasurementID) { return ReadOne<AcceleroStaticMeasurement>(SensorBusinessLogic.SensorGroups.Accelerometer_Basic, MeasurementID, false); }
        public AcceleroDynamicMeasurement GetAcceleroDynamicMeasurement(int MeasurementID) { return ReadOne<AcceleroDynamicMeasurement>(SensorBusinessLogic.SensorGroups.Accelerometer_Extended, MeasurementID, true); }
        public HumidityMeasurement GetHumidityMeasurement(int MeasurementID) { return ReadOne<HumidityMeasurement>(SensorBusinessLogic.SensorGroups.Humidity_Temperature, MeasurementID, false); }
        public RPMMeasurement GetRPMMeasurement(int MeasurementID) { return ReadOne<RPMMeasurement>(SensorBusinessLogic.SensorGroups.RPM, MeasurementID, false); }
        public TemperatureMeasurement GetTemperatureMeasurement(int MeasurementID) { return ReadOne<TemperatureMeasurement>(SensorBusinessLogic.SensorGroups.Tempreture, MeasurementID, false); }
        public MFLMeasurement GetMFLMeasurement(int MeasurementID) { return ReadOne<MFLMeasurement>(SensorBusinessLogic.SensorGroups.MassFlow, MeasurementID, false); }

        /// <summary>A reading of the group, with sensor, operator, level and (dynamic readings) its wave file.</summary>
        public MeasurementBase GetMeasurement(int MeasurementID, SensorBusinessLogic.SensorGroups SensorGroup)
        {
            // Only the three groups whose readings can hold a wave file load it.
            bool wave = SensorGroup == SensorBusinessLogic.SensorGroups.Ultrasound_Extended || SensorGroup == SensorBusinessLogic.SensorGroups.Acoustic_Extended
                || SensorGroup == SensorBusinessLogic.SensorGroups.Accelerometer_Extended;
            return ReadOne<MeasurementBase>(SensorGroup, MeasurementID, wave);
        }

        /// <summary>A reading of the group without its wave file.</summary>
        public MeasurementBase GetBasicDetailsOfMeasurement(int MeasurementID, SensorBusinessLogic.SensorGroups SensorGroup)
        {
            return ReadOne<MeasurementBase>(SensorGroup, MeasurementID, false);
        }

        public DateTime GetMeasurementDateTime(int MeasurementID, SensorBusinessLogic.SensorGroups SensorGroup)
        {
            // Looks at the row whatever its active flag is.
            object value = _Database.Scalar("SELECT mes_datetime FROM " + GetTableName(SensorGroup) + " WHERE mes_id = " + _Database.P("id") + ";", "id", MeasurementID);
            // A null result, taken here as no such reading, gives DateTime.MinValue.
            return value == null ? DateTime.MinValue : Convert.ToDateTime(value);
        }

        public bool IsManualMeasurement(int MeasurementID, SensorBusinessLogic.SensorGroups SensorGroup)
        {
            object value = _Database.Scalar("SELECT mes_flag FROM " + GetTableName(SensorGroup) + " WHERE mes_id = " + _Database.P("id") + ";", "id", MeasurementID);
            // False when no value comes back or the flag is anything other than ManuallyEntered.
            return value != null && Convert.ToInt32(value) == (int)MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered;
        }

        public double? RetrieveSensitivity(int MeasurementID, SensorBusinessLogic.SensorGroups SensorGroup)
        {
            return DbParams.ToDouble(_Database.Scalar("SELECT mes_sensitivity FROM " + GetTableName(SensorGroup) + " WHERE mes_id = " + _Database.P("id") + ";", "id", MeasurementID));
        }

        /// <summary>The id of the point's reading with this time, main value and instrument (when given).</summary>
        public int? GetMeasurementID(int CategoryID, double PrimeValue, DateTime MeasureDate, SensorBusinessLogic.SensorGroups SensorGroup, int? InstrumentSerial)
        {
            // Matches an active reading of the point at exactly this time whose main-value column
            // equals PrimeValue exactly. The "::integer" cast lets a null serial be tested: with
            // InstrumentSerial null any instrument matches, and with 1234 only rows with
            // mes_instrument_serial 1234 do. The lowest mes_id wins.
            return DbParams.ToInt(_Database.Scalar("SELECT mes_id FROM " + GetTableName(SensorGroup) + " WHERE active = true AND node_id = " + _Database.P("node") +
                " AND mes_datetime = " + _Database.P("date") + " AND " + GetPrimeValueColumnName(SensorGroup) + " = " + _Database.P("value") +
                " AND (" + _Database.P("serial") + "::integer IS NULL OR mes_instrument_serial = " + _Database.P("serial") + ") ORDER BY mes_id LIMIT 1;",
                "node", CategoryID, "date", MeasureDate, "value", PrimeValue, "serial", InstrumentSerial));
        }

        public bool IsMeasurementExists(int CategoryID, double PrimeValue, DateTime MeasureDate, SensorBusinessLogic.SensorGroups SensorGroup, int? InstrumentSerial)
        {
            // True when GetMeasurementID finds a matching id.
            return GetMeasurementID(CategoryID, PrimeValue, MeasureDate, SensorGroup, InstrumentSerial).HasValue;
        }

        #endregion

        #region Store

        /// <summary>Stores a reading (and its wave file); returns its id.</summary>
        public int? SaveMeasurement(MeasurementBase CurrentMeasurement, SensorBusinessLogic.SensorGroups SensorGroup)
        {
            // Columns leaves out mes_id, so the database assigns it.
            List<KeyValuePair<string, object>> columns = Columns(CurrentMeasurement, SensorGroup);
            // Each insert gets a fresh uid; UpdateMeasurement never writes this column, so the uid
            // stays fixed after the insert.
            columns.Add(new KeyValuePair<string, object>("uid", Guid.NewGuid()));
            // Names and placeholders come from the same list in the same order, so each value
            // lands in its column. RETURNING hands back the new mes_id.
            object id = _Database.Scalar("INSERT INTO " + GetTableName(SensorGroup) + " (" + string.Join(", ", columns.Select(c => c.Key)) + ") VALUES (" +
                string.Join(", ", columns.Select(c => _Database.P(c.Key))) + ") RETURNING mes_id;", NameValues(columns));
            // The new id is set on the reading before the wave file is stored, because
            // SaveWaveFile copies it into the wave row.
            CurrentMeasurement.MeasurementID = Convert.ToInt32(id);
            SaveWaveFile(CurrentMeasurement);
            return CurrentMeasurement.MeasurementID;
        }

        /// <summary>As SaveMeasurement, inside the live transaction.</summary>
        public int? AttachAndSaveMeasurement(MeasurementBase CurrentMeasurement, SensorBusinessLogic.SensorGroups SensorGroup)
        {
            return SaveMeasurement(CurrentMeasurement, SensorGroup);
        }

        public bool UpdateMeasurement(MeasurementBase CurrentMeasurement, SensorBusinessLogic.SensorGroups SensorGroup)
        {
            // The same pairs as an insert; the SET part covers every shared and group column, so a
            // property left empty is written as empty.
            List<KeyValuePair<string, object>> columns = Columns(CurrentMeasurement, SensorGroup);
            List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>(columns);
            // mes_id is added only to the parameters for the WHERE clause, not to the SET list, so
            // the id itself is never changed.
            values.Add(new KeyValuePair<string, object>("mes_id", CurrentMeasurement.MeasurementID));
            bool done = _Database.Run("UPDATE " + GetTableName(SensorGroup) + " SET " + string.Join(", ", columns.Select(c => c.Key + " = " + _Database.P(c.Key))) +
                " WHERE mes_id = " + _Database.P("mes_id") + ";", NameValues(values)) > 0;
            // Wave files are touched only when a row was actually updated.
            if (done)
            {
                WaveFile wave = AttachedWave(CurrentMeasurement);
                // A wave without a WaveFileID has not been stored yet, so the old wave rows are
                // deleted and this one inserted. A wave that is already stored, or no wave at all,
                // leaves the stored wave as it is.
                if (wave != null && !wave.WaveFileID.HasValue)
                {
                    DeleteWaveFile(CurrentMeasurement.MeasurementID.Value, CurrentMeasurement.CategoryID.Value);
                    SaveWaveFile(CurrentMeasurement);
                }
            }
            return done;
        }

        public bool AttachAndUpdateMeasurement(MeasurementBase CurrentMeasurement, SensorBusinessLogic.SensorGroups SensorGroup)
        {
            return UpdateMeasurement(CurrentMeasurement, SensorGroup);
        }

        /// <summary>
        /// Stores a reading without values for the point: "not collected" or "back to operation"
        /// (the sensor group of the point's sensor picks the table); returns its id, or null when the
        /// point has it at that time already (the background check runs again over the intervals
        /// it has stored as missed). On a lubrication point it has the lube status "none", as the
        /// lube panels read a status of every reading.
        /// </summary>
        public int? SaveSpecialMeasurement(Views.TreeView.CategoryView CategoryView, DateTime MeasureDateTime, MeasurementBusinessLogic.MeasurementStatusFlag Flag)
        {
            // The group of the point's current sensor picks the table.
            SensorBusinessLogic.SensorGroups group = CategoryView.CategorySensor.SensorGroupType;
            // A reading of the same point, time and flag (active or not) counts as already there,
            // and then nothing is inserted.
            if (_Database.Scalar("SELECT mes_id FROM " + GetTableName(group) + " WHERE node_id = " + _Database.P("node") + " AND mes_datetime = " + _Database.P("date") + " AND mes_flag = " + _Database.P("flag") + ";",
                "node", CategoryView.NodeID, "date", MeasureDateTime, "flag", (short)Flag) != null)
                return null;
            // the operator a new reading gets in the reading dialogs (operator 1)
            return DbParams.ToInt(_Database.Scalar("INSERT INTO " + GetTableName(group) + " (node_id, mes_datetime, sen_id, op_id, mes_flag, mes_lube_alarm_status, uid) VALUES (" +
                _Database.P("node") + ", " + _Database.P("date") + ", " + _Database.P("sen") + ", " + _Database.P("op") + ", " + _Database.P("flag") + ", " + _Database.P("lube") + ", " + _Database.P("uid") + ") RETURNING mes_id;",
                "node", CategoryView.NodeID, "date", MeasureDateTime, "sen", CategoryView.CategorySensor.SensorID, "op", new Operator.OperatorDataAccess().GetOperator(1)?.OperatorID,
                "flag", (short)Flag, "lube", CategoryView.IsLubrication ? (short?)Lube.LubeAlarmBusinessLogic.LubeAlarmStatus.none : null, "uid", Guid.NewGuid()));
        }

        /// <summary>
        /// A "back to operation" reading takes the alarm level of the point's last collected
        /// reading before it.
        /// </summary>
        public bool FixBackToOperationAlarmLevel(Views.TreeView.CategoryView CategoryView, int MeasurementID)
        {
            string table = GetTableName(CategoryView.CategorySensor.SensorGroupType);
            // Copies into the reading the level of the same point's newest other reading flagged
            // Normal or ManuallyEntered at or before its time, with ties on time going to the
            // higher id. If no such reading exists, the subquery yields NULL and the level is
            // cleared. For example, normal at 08:00 with level 2, not collected at 09:00, back to
            // operation at 10:00 gives level 2.
            return _Database.Run("UPDATE " + table + " T SET mes_alarm_level = (SELECT P.mes_alarm_level FROM " + table + " P WHERE P.node_id = T.node_id AND P.mes_datetime <= T.mes_datetime" +
                " AND P.mes_id <> T.mes_id AND P.mes_flag IN (" + _Database.P("normal") + ", " + _Database.P("manual") + ") ORDER BY P.mes_datetime DESC, P.mes_id DESC LIMIT 1)" +
                " WHERE T.mes_id = " + _Database.P("id") + ";",
                "normal", (short)MeasurementBusinessLogic.MeasurementStatusFlag.Normal, "manual", (short)MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered, "id", MeasurementID) > 0;
        }

        /// <summary>Stores the alarm level worked out for a reading (MeasurementBusinessLogic.RefreshAlarmLevel).</summary>
        public bool UpdateAlarmLevel(MeasurementBase CurrentMeasurement, SensorBusinessLogic.SensorGroups SensorGroup)
        {
            // A reading without a level clears mes_alarm_level; the result is true when the row
            // was found.
            return _Database.Run("UPDATE " + GetTableName(SensorGroup) + " SET mes_alarm_level = " + _Database.P("level") + " WHERE mes_id = " + _Database.P("id") + ";",
                "level", CurrentMeasurement.MeasurementAlarmLevel == null ? null : CurrentMeasurement.MeasurementAlarmLevel.LevelID, "id", CurrentMeasurement.MeasurementID) > 0;
        }

        /// <summary>Moves readings (and their wave files and references) to another point.</summary>
        public bool UpdateMeasurementParent(int NewParentID, int OldParentID, List<string> MeasureIDs, SensorBusinessLogic.SensorGroups SensorGroup)
        {
            // The ids arrive as text; Convert.ToInt32 throws on any that is not numeric.
            int[] ids = MeasureIDs.Select(i => Convert.ToInt32(i)).ToArray();
            // Three statements in one call. Each is limited to the old point and the given ids, so
            // the reading, wave and reference rows (all keyed by mes_id and node_id) move
            // together, and rows of other points are not touched.
            _Database.Run("UPDATE " + GetTableName(SensorGroup) + " SET node_id = " + _Database.P("new") + " WHERE node_id = " + _Database.P("old") + " AND mes_id = ANY(" + _Database.P("ids") + ");" +
                "UPDATE tbl_trans_wavefiles SET node_id = " + _Database.P("new") + " WHERE node_id = " + _Database.P("old") + " AND mes_id = ANY(" + _Database.P("ids") + ");" +
                "UPDATE tbl_mast_mesreference SET node_id = " + _Database.P("new") + " WHERE node_id = " + _Database.P("old") + " AND mes_id = ANY(" + _Database.P("ids") + ");",
                "new", NewParentID, "old", OldParentID, "ids", ids);
            return true;
        }

        public bool DeleteMeasurement(int MeasurementID, SensorBusinessLogic.SensorGroups SensorGroup)
        {
            // Deletes only the reading row; wave and reference rows are removed by DeleteWaveFile
            // and DeleteMeasurementReference.
            return _Database.Run("DELETE FROM " + GetTableName(SensorGroup) + " WHERE mes_id = " + _Database.P("id") + ";", "id", MeasurementID) > 0;
        }

        /// <summary>
        /// Deletes the readings taken before the date (with their wave files and references), table
        /// by table, telling the worker the progress.
        /// </summary>
        public bool ArchiveMeasurement(DateTime DateBefore, BackgroundWorker Worker)
        {
            // Works through each table of TableNames in turn.
            string[] tables = TableNames.ToArray();
            for (int i = 0; i < tables.Length; i++)
            {
                // Cancellation is checked only between tables, so a table already started is
                // finished. Tables done before the cancel stay purged, and false is returned.
                if (Worker != null && Worker.CancellationPending)
                {
                    return false;
                }
                // Wave and reference rows are deleted first, while the readings they join to still
                // exist. Deleting the readings first would leave those rows with nothing to match.
                // The comparison is strictly before DateBefore, whatever the active flag.
                _Database.Run("DELETE FROM tbl_trans_wavefiles W USING " + tables[i] + " M WHERE W.mes_id = M.mes_id AND W.node_id = M.node_id AND M.mes_datetime < " + _Database.P("date") + ";" +
                    "DELETE FROM tbl_mast_mesreference R USING " + tables[i] + " M WHERE R.mes_id = M.mes_id AND R.node_id = M.node_id AND M.mes_datetime < " + _Database.P("date") + ";" +
                    "DELETE FROM " + tables[i] + " WHERE mes_datetime < " + _Database.P("date") + ";", "date", DateBefore);
                if (Worker != null && Worker.WorkerReportsProgress)
                {
                    // Integer percent of tables done; with 4 tables it reports 25, 50, 75, 100,
                    // and with 3 it reports 33, 66, 100.
                    Worker.ReportProgress((i + 1) * 100 / tables.Length);
                }
            }
            return true;
        }

        #endregion

        #region Wave files

        /// <summary>
        /// Only these two classes carry a wave file; every other reading gives null.
        /// </summary>
        private static WaveFile AttachedWave(MeasurementBase m)
        {
            if (m is ExtendedMeasurement) return ((ExtendedMeasurement)m).AttachedWaveFile;
            if (m is AcceleroDynamicMeasurement) return ((AcceleroDynamicMeasurement)m).AttachedWaveFile;
            return null;
        }

        /// <summary>Stores the reading's wave file, FLAC-compressed when it can be.</summary>
        private void SaveWaveFile(MeasurementBase m)
        {
            WaveFile wave = AttachedWave(m);
            // No wave, or a wave with neither FLAC nor raw data, stores nothing.
            if (wave == null || (wave.FlacData == null && wave.WaveFileData == null))
            {
                return;
            }
            // FLAC data already present is used as is; otherwise Compress is tried, and if it
            // returns false the raw wave bytes are stored. The compressed column records which
            // kind was stored.
            bool compressed = wave.FlacData != null || wave.Compress();
            byte[] data = compressed ? wave.FlacData : wave.WaveFileData;
            // The wave takes the reading's ids so the object matches the row it is written to.
            wave.MeasurementID = m.MeasurementID;
            wave.CategoryID = m.CategoryID;
            // Setting WaveFileID from the returned wave_id marks the wave as stored;
            // UpdateMeasurement checks that mark before replacing it.
            wave.WaveFileID = DbParams.ToInt(_Database.Scalar("INSERT INTO tbl_trans_wavefiles (mes_id, node_id, wave_name, sample_rate, noof_samples, bits_persample, compressed, wave_data, uid) VALUES (" +
                string.Join(", ", new[] { "mes", "node", "name", "rate", "samples", "bits", "comp", "data", "uid" }.Select(n => _Database.P(n))) + ") RETURNING wave_id;",
                "mes", m.MeasurementID, "node", m.CategoryID, "name", wave.WaveFileName, "rate", wave.SampleRate, "samples", wave.NumberOfSamples, "bits", wave.BitsPerSample,
                "comp", compressed, "data", data, "uid", Guid.NewGuid()));
        }

        /// <summary>The wave file of a reading (with its samples when RetrieveWaveFileData); null when none.</summary>
        public WaveFile GetWaveFile(int MeasurementID, int CategoryID, bool RetrieveWaveFileData)
        {
            // wave_data is selected only when the samples are asked for. Only the lowest wave_id
            // of the reading on this point is returned.
            using (IDataReader dr = _Database.Reader("SELECT wave_id, mes_id, node_id, wave_name, sample_rate, noof_samples, bits_persample, compressed" +
                (RetrieveWaveFileData ? ", wave_data" : "") + " FROM tbl_trans_wavefiles WHERE mes_id = " + _Database.P("mes") + " AND node_id = " + _Database.P("node") + " ORDER BY wave_id LIMIT 1;",
                "mes", MeasurementID, "node", CategoryID))
            {
                // The using block closes the reader on both return paths; no row gives null.
                return dr.Read() ? new WaveFile(dr) : null;
            }
        }

        public bool DeleteWaveFile(int MeasurementID, int NodeID)
        {
            // Removes every wave row of this reading on this point.
            _Database.Run("DELETE FROM tbl_trans_wavefiles WHERE mes_id = " + _Database.P("mes") + " AND node_id = " + _Database.P("node") + ";", "mes", MeasurementID, "node", NodeID);
            return true;
        }

        #endregion

        #region Reference readings

        /// <summary>Marks a reading as reference of its point; returns the reference id.</summary>
        public int? SaveMeasurementReference(int CategoryID, int MeasurementID, double? ReferenceValue)
        {
            // Looks for a reference of this reading on this point, whether it is active or not.
            object existing = _Database.Scalar("SELECT ref_id FROM tbl_mast_mesreference WHERE node_id = " + _Database.P("node") + " AND mes_id = " + _Database.P("mes") + ";",
                "node", CategoryID, "mes", MeasurementID);
            if (existing != null)
            {
                // An existing reference is reused: its value is replaced and it is made active
                // again, so it keeps the same ref_id.
                _Database.Run("UPDATE tbl_mast_mesreference SET ref_value = " + _Database.P("value") + ", active = true WHERE ref_id = " + _Database.P("id") + ";",
                    "value", ReferenceValue, "id", Convert.ToInt32(existing));
                return Convert.ToInt32(existing);
            }
            // Otherwise a new reference row with a fresh uid is inserted, and its ref_id is
            // returned.
            return DbParams.ToInt(_Database.Scalar("INSERT INTO tbl_mast_mesreference (node_id, mes_id, ref_value, uid) VALUES (" + _Database.P("node") + ", " + _Database.P("mes") + ", " +
                _Database.P("value") + ", " + _Database.P("uid") + ") RETURNING ref_id;", "node", CategoryID, "mes", MeasurementID, "value", ReferenceValue, "uid", Guid.NewGuid()));
        }

        public bool DeleteMeasurementReference(int MeasurementID)
        {
            // Removes the reading's reference rows on every point, as only mes_id is matched.
            _Database.Run("DELETE FROM tbl_mast_mesreference WHERE mes_id = " + _Database.P("mes") + ";", "mes", MeasurementID);
            return true;
        }

        /// <summary>The reference readings of a point, with the soft id of its sensor.</summary>
        public List<MeasureRef> GetMeasurementReferences(int CategoryID)
        {
            List<MeasureRef> list = new List<MeasureRef>();
            // The LEFT JOIN keeps references whose point has no categorydetail row; their SoftId
            // is null. Only active references are returned, in ref_id order.
            using (IDataReader dr = _Database.Reader("SELECT R.ref_id, R.node_id, R.mes_id, R.ref_value, C.soft_id FROM tbl_mast_mesreference R LEFT JOIN tbl_mast_categorydetail C ON C.node_id = R.node_id" +
                " WHERE R.active = true AND R.node_id = " + _Database.P("node") + " ORDER BY R.ref_id;", "node", CategoryID))
            {
                while (dr.Read())
                {
                    // mes_id and ref_value may be null and map to nullable properties; ref_id and
                    // node_id are read with Convert and must be set.
                    list.Add(new MeasureRef()
                    {
                        ReferenceId = Convert.ToInt32(dr["ref_id"]),
                        MeasureNodeId = Convert.ToInt32(dr["node_id"]),
                        MeasureId = DbParams.ToInt(dr["mes_id"]),
                        ReferenceValue = DbParams.ToDouble(dr["ref_value"]),
                        SoftId = dr["soft_id"] == DBNull.Value ? null : dr["soft_id"].ToString()
                    });
                }
            }
            return list;
        }

        #endregion
    }
}
