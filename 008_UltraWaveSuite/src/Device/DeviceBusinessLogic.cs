using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.Device
{
    public delegate void ProgressValueDelegate(int value);
    public delegate void ProgressStringDelegate(string text);
    public delegate void HideSubProgressDelegate();
    public delegate void SubProgressStringDelegate(string text, int maxValue);
    public delegate void SubProgressValueDelegate(int value);

    /// <summary>
    /// Exchanges data with the instrument's database, a SQLite copy on this PC (SQLiteFileName)
    /// that the caller fetches from or sends to the instrument. Import reads the readings of the
    /// points the instrument knows (their tagid is the measurement node's guid) into the current
    /// data folder; export writes the tree and the survey lists of the current data folder into it.
    /// </summary>
    public class DeviceBusinessLogic
    {
        public enum Modes { Import, Export }

        private readonly Modes _Mode;
        private readonly string _IPAddress;

        public ProgressValueDelegate p_ProgressValueDelegate { get; set; }
        public ProgressStringDelegate p_ProgressStringDelegate { get; set; }
        public HideSubProgressDelegate p_HideSubProgressDelegate { get; set; }
        public SubProgressStringDelegate p_SubProgressStringDelegate { get; set; }
        public SubProgressValueDelegate p_SubProgressValueDelegate { get; set; }

        /// <summary>True when readings were skipped (unknown point, failed save).</summary>
        public bool ErrorsWarningsOccured { get; private set; }
        /// <summary>What the last import or export did, one line each.</summary>
        public string Statistics { get; private set; } = string.Empty;
        /// <summary>The readings saved by the last import, by their new measurement id.</summary>
        public Hashtable ImportList { get; } = new Hashtable();

        public DeviceBusinessLogic(Modes mode, string ipAddress)
        {
            _Mode = mode;
            _IPAddress = ipAddress;
        }

        public string SQLiteFileName
        {
            get { return Path.Combine(BLShared.GetUASFolder(), _Mode == Modes.Import ? "device_import.db" : "device_export.db"); }
        }

        private IDatabase OpenDeviceDatabase()
        {
            return new SQLite("Data Source=" + SQLiteFileName + ";Version=3;");
        }

        /// <summary>
        /// An SDT270 (mk1/mk2) holds the program's own tables (tbl_mast_*, tbl_tran_measur_*);
        /// an SDT340 holds its location / point-of-measure layout. With no device detected the
        /// data folder's kind decides, as in frmExport.
        /// </summary>
        private static bool IsSDT270Device
        {
            get
            {
                BLShared.DeviceType type = BLShared.DeviceTypeConnected;
                return type == BLShared.DeviceType.SDT270_mk1 || type == BLShared.DeviceType.SDT270_mk2
                    || (type == BLShared.DeviceType.unknown && !BLShared.IsSDT340DataFolder);
            }
        }

        /// <summary>
        /// Imports the readings of the instrument database into the current data folder. The
        /// firmware and database versions are logged with the import.
        /// </summary>
        public bool Import(string firmwareVersion, string dbSubVersion)
        {
            Log.Instance.LogMsg("Device import from " + _IPAddress + ", firmware " + firmwareVersion + ", database " + dbSubVersion, Log.Level.Verbose);
            if (!File.Exists(SQLiteFileName) || BLShared.CurrentDatabaseID == null)
            {
                return false;
            }
            ImportList.Clear();
            ErrorsWarningsOccured = false;

            Progress(10, "Reading measurement points");
            List<MeasurementNode> nodes = new NodeBusinessLogic().RetrieveAllCategoriesForExportImportDevice(BLShared.CurrentDatabaseID.Value, false);
            Operator.Operator currentOperator = new Operator.OperatorBusinessLogic().RetrieveDefaultOperator();

            List<MeasurementBase> readings;
            int unknownPoints = 0;
            bool device270 = IsSDT270Device;
            DAShared.RegisterDatabase(OpenDeviceDatabase(), true);
            try
            {
                Progress(30, "Reading the device database");
                if (device270)
                {
                    readings = new Readings270().Read(nodes, currentOperator, out unknownPoints);
                }
                else
                {
                    List<UAS4ToUAS3MeasurementNode> map = new PointMap().Read(nodes, out unknownPoints);
                    readings = new ImportGARRALIA340UAS4Readings(map).GetMeasurement(currentOperator);
                }
            }
            finally
            {
                DAShared.RegisterOriginalDatabase();
            }

            Progress(60, "Saving readings");
            int saved = 0, failed = 0, known = 0;
            p_SubProgressStringDelegate?.Invoke("Saving readings", Math.Max(1, readings.Count));
            foreach (MeasurementBase reading in readings)
            {
                // The SDT270 keeps its readings after a download: those already on this PC are
                // not saved twice.
                if (device270 && new MeasurementBusinessLogic(reading.CategoryID.Value).IsMeasurementExists(reading.MeasuredPrimeValue ?? 0, reading.MeasuredDateTime, reading.InstrumentSerial))
                {
                    known++;
                    continue;
                }
                // The reading is saved as one of its point's sensor type.
                int? id = new MeasurementBusinessLogic(reading.CategoryID.Value).SaveMeasurementAndRetrieveLastID(reading, false, false);
                if (id.HasValue)
                {
                    reading.MeasurementID = id.Value;
                    ImportList[id.Value] = reading;
                    saved++;
                }
                else
                {
                    failed++;
                }
                p_SubProgressValueDelegate?.Invoke(saved + failed);
            }
            // Each point's readings get their alarm levels (stored for the reading grid), as after a
            // reading typed in frmMeasurement.
            foreach (int point in ImportList.Values.Cast<MeasurementBase>().Select(r => r.CategoryID.Value).Distinct())
            {
                MeasurementBusinessLogic.RefreshMeasurementViews(point);
                MeasurementBusinessLogic.RefreshAlarmLevel(point);
            }
            p_HideSubProgressDelegate?.Invoke();

            ErrorsWarningsOccured = failed > 0 || unknownPoints > 0;
            Statistics = "\n\nReadings imported: " + saved +
                (known > 0 ? "\nReadings already on this PC: " + known : string.Empty) +
                (failed > 0 ? "\nReadings not saved: " + failed : string.Empty) +
                (unknownPoints > 0 ? "\nPoints not in this data folder: " + unknownPoints : string.Empty);
            Progress(100, "Import completed");
            return true;
        }

        /// <summary>Writes the current data folder's tree and the given survey lists into the instrument database.</summary>
        public bool Export(DatabaseNode currentDatabase, List<SurveyList.SurveyList> surveys, List<MeasurementBase> lastMeasurements)
        {
            if (!File.Exists(SQLiteFileName))
            {
                return false;
            }
            Progress(20, "Writing the device database");
            IDatabase device = OpenDeviceDatabase();
            // The upload goes to the data folder's instrument (frmExport), whatever device was detected before.
            if (!BLShared.IsSDT340DataFolder)
            {
                Export270(device, currentDatabase, surveys);
                Statistics = "\n\nSurvey lists exported: " + surveys.Count;
                Progress(100, "Export completed");
                return true;
            }
            // ExportSDT340 names the instrument's root location after the root of the session
            // database (NodeBusinessLogic.RootName): the device copy holds it for the export.
            RunOnDevice(device, "CREATE TABLE IF NOT EXISTS tbl_mast_nodes (node_id integer, node_name text, node_key integer, node_parentid integer); DELETE FROM tbl_mast_nodes;" +
                "INSERT INTO tbl_mast_nodes VALUES (@id, @name, @key, 0);",
                "@id", currentDatabase.NodeID, "@name", new NodeBusinessLogic().RootName(), "@key", (int)NodeBusinessLogic.TreeNodeTypes.Database);
            DAShared.RegisterDatabase(device, true);
            try
            {
                new ExportSDT340().Export(currentDatabase, surveys, new List<Alarm.Alarm>(), new List<Alarm.RelativeValues>(), lastMeasurements ?? new List<MeasurementBase>());
            }
            finally
            {
                DAShared.RegisterOriginalDatabase();
            }
            Statistics = "\n\nSurvey lists exported: " + surveys.Count;
            Progress(100, "Export completed");
            return true;
        }

        /// <summary>
        /// The SDT270 holds one data folder: its tree and survey lists are replaced by those of
        /// the current data folder, with their ids kept (the readings taken on the instrument
        /// come back under them). The readings it holds stay.
        /// </summary>
        private void Export270(IDatabase device, DatabaseNode currentDatabase, List<SurveyList.SurveyList> surveys)
        {
            RunOnDevice(device, "DELETE FROM tbl_mast_listnodes; DELETE FROM tbl_mast_lists; DELETE FROM tbl_mast_categorydetail; DELETE FROM tbl_mast_nodes;");
            DAShared.RegisterDatabase(device, true);
            try
            {
                int categories = 0;
                new NodeBusinessLogic().SaveEntireDatabase(currentDatabase, false, true, ref categories);
                Progress(60, "Writing the survey lists");
                SurveyList.SurveyListBusinessLogic listManager = new SurveyList.SurveyListBusinessLogic(SurveyList.SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);
                foreach (SurveyList.SurveyList survey in surveys)
                {
                    listManager.SaveEntireSurveyList(survey);
                }
            }
            finally
            {
                DAShared.RegisterOriginalDatabase();
            }
        }

        /// <summary>Runs a statement on the instrument's database with @-named values.</summary>
        private static void RunOnDevice(IDatabase device, string sql, params object[] nameValues)
        {
            using (IDbCommand command = device.GetCommand())
            {
                command.Connection = device.GetConnection();
                command.CommandText = sql;
                for (int i = 0; i + 1 < nameValues.Length; i += 2)
                {
                    IDataParameter parameter = device.GetParameter();
                    parameter.ParameterName = (string)nameValues[i];
                    parameter.Value = nameValues[i + 1] ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
                device.OpenConnection();
                command.ExecuteNonQuery();
                device.CloseConnection();
            }
        }

        private void Progress(int value, string text)
        {
            p_ProgressStringDelegate?.Invoke(text);
            p_ProgressValueDelegate?.Invoke(value);
        }

        /// <summary>The instrument's points (dynamic and static) and the measurement nodes they were exported from.</summary>
        private class PointMap : DataAccess
        {
            public List<UAS4ToUAS3MeasurementNode> Read(List<MeasurementNode> nodes, out int unknownPoints)
            {
                Dictionary<string, MeasurementNode> byGuid = new Dictionary<string, MeasurementNode>(StringComparer.OrdinalIgnoreCase);
                foreach (MeasurementNode node in nodes)
                {
                    byGuid[node.m_guid.ToString()] = node;
                }
                List<UAS4ToUAS3MeasurementNode> map = new List<UAS4ToUAS3MeasurementNode>();
                unknownPoints = 0;
                foreach (string table in new[] { "pointofmeasuredynamic", "pointofmeasurestatic" })
                {
                    List<int> unknown = new List<int>();
                    using (IDataReader reader = ExecuteReader("SELECT id, name, tagid FROM " + table + ";"))
                    {
                        while (reader.Read())
                        {
                            MeasurementNode node;
                            if (byGuid.TryGetValue(reader["tagid"].ToString(), out node))
                            {
                                map.Add(new UAS4ToUAS3MeasurementNode { Id = Convert.ToInt32(reader["id"]), Name = reader["name"].ToString(), uuid = node.m_guid, UAS3MeasurementNode = node });
                            }
                            else
                            {
                                unknown.Add(Convert.ToInt32(reader["id"]));
                            }
                        }
                    }
                    // The readings of points this data folder does not know are left out: they
                    // are dropped from this PC's copy of the instrument's database.
                    unknownPoints += unknown.Count;
                    foreach (int id in unknown)
                    {
                        RunOnDevice(_Database, table == "pointofmeasurestatic"
                            ? "DELETE FROM readingpointofmeasurestatic WHERE pointofmeasurestatic = @id;"
                            : "DELETE FROM readingpointofmeasuredynparam WHERE pointofmeasuredynamic = @id;", "@id", id);
                    }
                }
                return map;
            }
        }

        /// <summary>
        /// The readings an SDT270 holds: its reading tables are the program's (one per sensor
        /// group), each row under the instrument's copy of the point (tbl_mast_nodes), whose tagid
        /// is the measurement node's guid.
        /// </summary>
        private class Readings270 : DataAccess
        {
            public List<MeasurementBase> Read(List<MeasurementNode> nodes, Operator.Operator currentOperator, out int unknownPoints)
            {
                List<MeasurementBase> readings = new List<MeasurementBase>();
                unknownPoints = 0;
                Dictionary<string, MeasurementNode> byGuid = new Dictionary<string, MeasurementNode>(StringComparer.OrdinalIgnoreCase);
                foreach (MeasurementNode node in nodes)
                {
                    byGuid[node.m_guid.ToString()] = node;
                }
                foreach (string table in MeasurementDataAccess.TableNames)
                {
                    if (!ColumnExist(table, "node_id"))
                    {
                        continue;
                    }
                    DataTable rows = new DataTable();
                    using (IDataReader reader = ExecuteReader("SELECT r.*, n.tagid FROM " + table + " r LEFT JOIN tbl_mast_nodes n ON n.node_id = r.node_id ORDER BY r.mes_datetime;"))
                    {
                        rows.Load(reader);
                    }
                    List<int> unknown = new List<int>();
                    foreach (DataRow row in rows.Rows)
                    {
                        MeasurementNode node;
                        if (!byGuid.TryGetValue(row["tagid"].ToString(), out node) || MeasurementDataAccess.GetTableName(node.CategoryDetail.CategorySensor.SensorGroupType) != table)
                        {
                            if (!unknown.Contains(Convert.ToInt32(row["node_id"])))
                                unknown.Add(Convert.ToInt32(row["node_id"]));
                            continue;
                        }
                        SensorBusinessLogic.SensorGroups group = node.CategoryDetail.CategorySensor.SensorGroupType;
                        MeasurementBase reading = NewReading(group, row);
                        reading.CategoryID = node.NodeID;
                        reading.Sensor = node.CategoryDetail.CategorySensor;
                        reading.Operator = currentOperator;
                        reading.MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.Normal;
                        reading.MeasuredDateTime = Convert.ToDateTime(row["mes_datetime"]);
                        reading.MeasuredPrimeValue = Value(row, MeasurementDataAccess.GetPrimeValueColumnName(group));
                        reading.SensorSerial = DbParams.ToInt(Field(row, "mes_sensor_serial"));
                        reading.InstrumentSerial = DbParams.ToInt(Field(row, "mes_instrument_serial"));
                        readings.Add(reading);
                    }
                    unknownPoints += unknown.Count;
                }
                return readings;
            }

            private static object Field(DataRow row, string column)
            {
                return row.Table.Columns.Contains(column) ? row[column] : DBNull.Value;
            }

            private static double? Value(DataRow row, string column)
            {
                return DbParams.ToDouble(Field(row, column));
            }

            /// <summary>A reading of the sensor group with the values beside its main value.</summary>
            private static MeasurementBase NewReading(SensorBusinessLogic.SensorGroups group, DataRow row)
            {
                switch (group)
                {
                    case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                    case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                    case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                    case SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                        BasicMeasurement basic = group == SensorBusinessLogic.SensorGroups.Ultrasound_Basic || group == SensorBusinessLogic.SensorGroups.Acoustic_Basic
                            ? new BasicMeasurement() : new ExtendedMeasurement();
                        basic.MeasuredPeakValue = Value(row, "mes_peak");
                        basic.RealPeakValue = Value(row, "mes_realpeak");
                        return basic;
                    case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                    case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                        AcceleroStaticMeasurement accelero = group == SensorBusinessLogic.SensorGroups.Accelerometer_Basic ? new AcceleroStaticMeasurement() : new AcceleroDynamicMeasurement();
                        accelero.RealPeakValue = Value(row, "mes_realpeak");
                        accelero.Speed = Value(row, "mes_speed");
                        return accelero;
                    case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                        return new HumidityMeasurement { MeasuredRelativeHumidityValue = Value(row, "mes_relativehumidity") };
                    case SensorBusinessLogic.SensorGroups.Tempreture:
                        return new TemperatureMeasurement { Emissivity = Value(row, "mes_emissivity") };
                    case SensorBusinessLogic.SensorGroups.RPM:
                        return new RPMMeasurement();
                    case SensorBusinessLogic.SensorGroups.MassFlow:
                        return new MFLMeasurement();
                }
                return new MeasurementBase();
            }
        }
    }
}
