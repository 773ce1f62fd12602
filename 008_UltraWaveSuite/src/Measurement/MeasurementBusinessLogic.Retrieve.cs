using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Views.Measurement;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite.Measurement
{
    /// <summary>
    /// Reading lists, last readings, wave files and reference readings of the measurement point
    /// given at construction (its sensor group picks the reading table).
    /// </summary>
    public partial class MeasurementBusinessLogic
    {
        #region Reading lists
        /// <summary>
        /// The readings of the current point(s) of the current sensor group. The flags say what is
        /// loaded with each reading: sensor, operator, alarm level and (for wave readings) the
        /// wave data.
        /// </summary>
        public List<MeasurementBase> RetrieveMeasurements(bool WithSensor, bool WithOperator, bool WithAlarmLevel, bool WithWaveData)
        {
            string[] ids = _CategoryIDsString ?? new string[0];
            List<MeasurementBase> list = new List<MeasurementBase>();
            if (ids.Length == 0)
                return list;
            switch (_CurrentType)
            {
                case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                    list.AddRange(_DataAccess.GetUltrasoundBasicMeasurements(ids, WithSensor, WithOperator, WithAlarmLevel, string.Empty)); break;
                case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                    list.AddRange(_DataAccess.GetAcousticBasicMeasurements(ids, WithSensor, WithOperator, WithAlarmLevel, string.Empty)); break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                    list.AddRange(_DataAccess.GetAcceleroStaticMeasurements(ids, WithSensor, WithOperator, WithAlarmLevel, string.Empty)); break;
                case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                    list.AddRange(_DataAccess.GetHumidityMeasurements(ids, WithSensor, WithOperator, WithAlarmLevel, string.Empty)); break;
                case SensorBusinessLogic.SensorGroups.RPM:
                    list.AddRange(_DataAccess.GetRPMMeasurements(ids, WithSensor, WithOperator, WithAlarmLevel, string.Empty)); break;
                case SensorBusinessLogic.SensorGroups.Tempreture:
                    list.AddRange(_DataAccess.GetTemperatureMeasurements(ids, WithSensor, WithOperator, WithAlarmLevel, string.Empty)); break;
                case SensorBusinessLogic.SensorGroups.MassFlow:
                    list.AddRange(_DataAccess.GetMFLMeasurements(ids, WithSensor, WithOperator, WithAlarmLevel, string.Empty)); break;
                case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                    list.AddRange(_DataAccess.GetUltrasoundExtendedMeasurements(ids, WithSensor, WithOperator, WithAlarmLevel, true, WithWaveData, string.Empty)); break;
                case SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                    list.AddRange(_DataAccess.GetAcousticExtendedMeasurements(ids, WithSensor, WithOperator, WithAlarmLevel, true, WithWaveData, string.Empty)); break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                    list.AddRange(_DataAccess.GetAcceleroDynamicMeasurements(ids, WithSensor, WithOperator, WithAlarmLevel, true, WithWaveData, string.Empty)); break;
            }
            return list;
        }

        /// <summary>
        /// The wave readings (without wave data) of every measurement point whose sensor has one
        /// of these soft ids, optionally between two dates (inclusive).
        /// </summary>
        public static List<MeasurementBase> RetrieveMeasurements(List<string> SoftIDs, DateTime? From = null, DateTime? To = null)
        {
            List<MeasurementBase> result = new List<MeasurementBase>();
            List<CategoryView> categories = new List<CategoryView>();
            if (BLShared.CurrentDatabaseID.HasValue)
                categories.AddRange(NodeBusinessLogic.RetrieveCategories(BLShared.CurrentDatabaseID.Value));
            foreach (var group in categories.Where(c => c.NodeID.HasValue && c.CategorySensor != null && SoftIDs.Contains(c.CategorySensor.SoftID))
                                            .GroupBy(c => c.CategorySensor.SensorGroupType))
            {
                MeasurementBusinessLogic logic = new MeasurementBusinessLogic(group.Key);
                logic._CategoryIDsString = group.Select(c => c.NodeID.Value.ToString()).ToArray();
                result.AddRange(logic.RetrieveMeasurements(true, true, false, false)
                    .Where(m => (From == null || m.MeasuredDateTime >= From.Value) && (To == null || m.MeasuredDateTime <= To.Value)));
            }
            return result.OrderBy(m => m.MeasuredDateTime).ToList();
        }

        public List<BasicMeasurement> RetrieveUltrasoundBasicMeasurements(string FilterCondition = "")
        {
            return _DataAccess.GetUltrasoundBasicMeasurements(_CategoryIDsString, true, true, true, FilterCondition);
        }

        public List<ExtendedMeasurement> RetrieveUltrasoundExtendedMeasurements(string FilterCondition, bool WithWaveData)
        {
            return _DataAccess.GetUltrasoundExtendedMeasurements(_CategoryIDsString, true, true, true, true, WithWaveData, FilterCondition);
        }

        public List<BasicMeasurement> RetrieveAcousticBasicMeasurements(string FilterCondition = "")
        {
            return _DataAccess.GetAcousticBasicMeasurements(_CategoryIDsString, true, true, true, FilterCondition);
        }

        public List<ExtendedMeasurement> RetrieveAcousticExtendedMeasurements(string FilterCondition = "")
        {
            return _DataAccess.GetAcousticExtendedMeasurements(_CategoryIDsString, true, true, true, true, false, FilterCondition);
        }

        public List<AcceleroStaticMeasurement> RetrieveAcceleroStaticMeasurements(string FilterCondition = "")
        {
            return _DataAccess.GetAcceleroStaticMeasurements(_CategoryIDsString, true, true, true, FilterCondition);
        }

        public List<AcceleroDynamicMeasurement> RetrieveAcceleroDynamicMeasurements(string FilterCondition = "")
        {
            return _DataAccess.GetAcceleroDynamicMeasurements(_CategoryIDsString, true, true, true, true, false, FilterCondition);
        }

        public List<HumidityMeasurement> RetrieveHumidityMeasurements(string FilterCondition = "")
        {
            return _DataAccess.GetHumidityMeasurements(_CategoryIDsString, true, true, true, FilterCondition);
        }

        public List<RPMMeasurement> RetrieveRPMMeasurements(string FilterCondition = "")
        {
            return _DataAccess.GetRPMMeasurements(_CategoryIDsString, true, true, true, FilterCondition);
        }

        public List<TemperatureMeasurement> RetrieveTemperatureMeasurements(string FilterCondition = "")
        {
            return _DataAccess.GetTemperatureMeasurements(_CategoryIDsString, true, true, true, FilterCondition);
        }

        public List<MFLMeasurement> RetrieveMassFlowMeasurements(string FilterCondition = "")
        {
            return _DataAccess.GetMFLMeasurements(_CategoryIDsString, true, true, true, FilterCondition);
        }

        public MFLMeasurement RetrieveMassFlowMeasurement(int MeasurementID)
        {
            return _DataAccess.GetMFLMeasurement(MeasurementID);
        }
        #endregion

        #region Last readings
        /// <summary>
        /// Loads the reading cache when it is empty. A separate instance loads it, because loading
        /// walks the sensor groups and changes the instance's group and point ids.
        /// </summary>
        internal static void EnsureMeasurementCache()
        {
            if (_Measurements == null)
                new MeasurementBusinessLogic().RetrieveAllMeasurements();
        }

        /// <summary>The readings of the current point, newest first (from the reading cache).</summary>
        private List<MeasurementBase> ReadingsNewestFirst()
        {
            // While CreateNodeList builds the node list the point is not in it yet, and a cache
            // built from it now would stay without readings: the point's own readings are read.
            if (_Measurements == null && !NodeBusinessLogic.TreeNodes.ContainsKey(_CategoryID))
                return RetrieveMeasurements(false, false, false, false).OrderByDescending(m => m.MeasuredDateTime).ToList();
            EnsureMeasurementCache();
            return _Measurements.Where(m => m.CategoryID == _CategoryID).OrderByDescending(m => m.MeasuredDateTime).ToList();
        }

        /// <summary>The newest reading of the point; null when it has none.</summary>
        public MeasurementBase RetrieveLastMeasurement()
        {
            return ReadingsNewestFirst().FirstOrDefault();
        }

        /// <summary>The newest reading that was really collected (not marked "not collected").</summary>
        public MeasurementBase RetrieveLastCollectedMeasurement()
        {
            return ReadingsNewestFirst().FirstOrDefault(m => !m.IsDataNoCollected);
        }

        /// <summary>
        /// The date of the newest collected reading before lastCollectedDateTime;
        /// DateTime.MinValue when there is none.
        /// </summary>
        public DateTime RetrievePreviousCollectedMeasurementDateTime(DateTime lastCollectedDateTime)
        {
            MeasurementBase previous = ReadingsNewestFirst().FirstOrDefault(m => !m.IsDataNoCollected && m.MeasuredDateTime < lastCollectedDateTime);
            return previous == null ? DateTime.MinValue : previous.MeasuredDateTime;
        }

        public bool IsMeasurementAvailable()
        {
            return RetrieveLastMeasurement() != null;
        }

        public bool IsMeasurementNotCollected()
        {
            MeasurementBase last = RetrieveLastMeasurement();
            return last != null && last.IsDataNoCollected;
        }

        public bool IsMeasurementBackToOperation()
        {
            MeasurementBase last = RetrieveLastMeasurement();
            return last != null && last.IsBackToOperation;
        }

        /// <summary>The lube status of the newest lube reading (Normal when there is none).</summary>
        public Lube.LubeAlarmBusinessLogic.LubeAlarmStatus RetrieveLastLubeStatus()
        {
            BasicMeasurement last = ReadingsNewestFirst().OfType<BasicMeasurement>().FirstOrDefault(m => m.LubeAlarmStatus != null);
            return last == null ? default(Lube.LubeAlarmBusinessLogic.LubeAlarmStatus) : (Lube.LubeAlarmBusinessLogic.LubeAlarmStatus)last.LubeAlarmStatus.Value;
        }

        /// <summary>
        /// Largest value of the field over the RecordCount newest readings (the oldest reading for
        /// 0, all readings for null).
        /// </summary>
        public double? RetrieveMaximumMeasurementValue(AlarmBusinessLogic.FieldsOnTrigger CheckingField, int? RecordCount)
        {
            return MaximumMeasurementValue(Convert.ToInt32(_CategoryID), _CurrentType, CheckingField, RecordCount, ReadingsNewestFirst());
        }

        public double? RetrieveOneBeforeLastMeasurementValue(AlarmBusinessLogic.FieldsOnTrigger CheckingField)
        {
            return OneBeforeLastMeasurementValue(Convert.ToInt32(_CategoryID), _CurrentType, CheckingField, ReadingsNewestFirst());
        }

        /// <summary>
        /// The value of the field in the newest reading taken before MeasuredDateTime.
        /// </summary>
        public double? RetrieveOneBeforeLastMeasurementValue(DateTime MeasuredDateTime, AlarmBusinessLogic.FieldsOnTrigger CheckingField)
        {
            MeasurementBase previous = ReadingsNewestFirst().FirstOrDefault(m => m.MeasuredDateTime < MeasuredDateTime && !m.IsDataNoCollected);
            return previous == null ? null : FieldValue(previous, CheckingField);
        }

        /// <summary>
        /// The value of the field in the newest reading (hihi) and in the one before it (hi).
        /// </summary>
        public void RetrieveLastMeasurementValue(AlarmBusinessLogic.FieldsOnTrigger CheckingField, out double? Hihi, out double? Hi)
        {
            List<MeasurementBase> readings = ReadingsNewestFirst().Where(m => !m.IsDataNoCollected).Take(2).ToList();
            Hihi = readings.Count > 0 ? FieldValue(readings[0], CheckingField) : null;
            Hi = readings.Count > 1 ? FieldValue(readings[1], CheckingField) : null;
        }

        /// <summary>The value of an alarm trigger field in a reading.</summary>
        private static double? FieldValue(MeasurementBase Reading, AlarmBusinessLogic.FieldsOnTrigger Field)
        {
            BasicMeasurement basic = Reading as BasicMeasurement;
            AcceleroStaticMeasurement accelero = Reading as AcceleroStaticMeasurement;
            HumidityMeasurement humidity = Reading as HumidityMeasurement;
            switch (Field)
            {
                case AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS: return basic == null ? null : basic.USMaxRMS;
                case AlarmBusinessLogic.FieldsOnTrigger.USPeak: return basic == null ? null : basic.USPeak;
                case AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor: return basic == null ? null : basic.USCrestFactor;
                case AlarmBusinessLogic.FieldsOnTrigger.GreaseQty: return basic == null ? null : basic.GreaseQty;
                case AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration: return accelero == null ? null : accelero.PeakAcceleration;
                case AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed: return accelero == null ? null : accelero.RMSSpeed;
                case AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration: return accelero == null ? null : accelero.CrestFactorAcceleration;
                case AlarmBusinessLogic.FieldsOnTrigger.RelativeHumidity: return humidity == null ? null : humidity.RelativeHumidity;
                default: return Reading.MeasuredPrimeValue;
            }
        }
        #endregion

        #region Readings given as rows (alarm levels of the tree)
        /// <summary>The column (key of ColumnIndexes) that holds a trigger field.</summary>
        private static string ColumnOfField(AlarmBusinessLogic.FieldsOnTrigger Field)
        {
            switch (Field)
            {
                case AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS: return "mes_peak";
                case AlarmBusinessLogic.FieldsOnTrigger.USPeak: return "mes_realpeak";
                case AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor: return "USCrestFactor";
                case AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration: return "mes_peak";
                case AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed: return "mes_speed";
                case AlarmBusinessLogic.FieldsOnTrigger.Dry: return "mes_dry";
                case AlarmBusinessLogic.FieldsOnTrigger.RelativeHumidity: return "mes_relativehumidity";
                default: return "mes_rms";
            }
        }

        /// <summary>The rows of the current point, newest first.</summary>
        private List<DataRow> RowsNewestFirst(List<DataRow> Readings, Hashtable ColumnIndexes)
        {
            int nodeColumn = Convert.ToInt32(ColumnIndexes["node_id"]);
            int dateColumn = Convert.ToInt32(ColumnIndexes["mes_datetime"]);
            return Readings.Where(r => r[nodeColumn] != DBNull.Value && Convert.ToInt32(r[nodeColumn]) == _CategoryID)
                           .OrderByDescending(r => Convert.ToDateTime(r[dateColumn])).ToList();
        }

        private static double? RowValue(DataRow Row, Hashtable ColumnIndexes, AlarmBusinessLogic.FieldsOnTrigger Field)
        {
            object index = ColumnIndexes[ColumnOfField(Field)];
            if (index == null || Row[Convert.ToInt32(index)] == DBNull.Value)
                return null;
            return Convert.ToDouble(Row[Convert.ToInt32(index)]);
        }

        public bool IsMeasurementAvailable(List<DataRow> Readings)
        {
            return Readings != null && Readings.Count > 0;
        }

        /// <summary>
        /// Like RetrieveMaximumMeasurementValue, over the given reading rows.
        /// </summary>
        public double? RetrieveMaximumMeasurementValue(List<DataRow> Readings, Hashtable ColumnIndexes, AlarmBusinessLogic.FieldsOnTrigger CheckingField, int? RecordCount)
        {
            List<DataRow> rows = RowsNewestFirst(Readings, ColumnIndexes);
            if (RecordCount == 0)
                rows = rows.Skip(Math.Max(0, rows.Count - 1)).ToList();
            else if (RecordCount != null)
                rows = rows.Take(RecordCount.Value).ToList();
            return rows.Select(r => RowValue(r, ColumnIndexes, CheckingField)).Max();
        }

        public double? RetrieveOneBeforeLastMeasurementValue(List<DataRow> Readings, Hashtable ColumnIndexes, AlarmBusinessLogic.FieldsOnTrigger CheckingField)
        {
            List<DataRow> rows = RowsNewestFirst(Readings, ColumnIndexes);
            return rows.Count > 1 ? RowValue(rows[1], ColumnIndexes, CheckingField) : null;
        }
        #endregion

        #region Wave files
        /// <summary>The wave file of a reading of the current point (with its data when asked).</summary>
        public WaveFile RetrieveMeasurementWaveFile(int MeasurementID, bool RetrieveWaveFileData = true)
        {
            return _DataAccess.GetWaveFile(MeasurementID, Convert.ToInt32(_CategoryID), RetrieveWaveFileData);
        }

        /// <summary>The wave file of the newest reading of the point; null when there is none.</summary>
        public WaveFile RetrieveLastMeasurementWaveFile()
        {
            MeasurementBase last = RetrieveLastMeasurement();
            return last == null || last.MeasurementID == null ? null : RetrieveMeasurementWaveFile(last.MeasurementID.Value);
        }

        public static WaveFile RetrieveWaveFile(int CategoryID, int MeasurementID)
        {
            return new MeasurementDataAccess().GetWaveFile(MeasurementID, CategoryID, true);
        }
        #endregion

        #region Reference readings
        /// <summary>Makes the reading the reference of its point; the new reference id.</summary>
        public int? AttachAndSaveMeasurementReference(int MeasurementID, string SoftID)
        {
            MeasurementBase reading = RetrieveMeasurement(MeasurementID);
            if (reading == null)
                return null;
            return _DataAccess.SaveMeasurementReference(Convert.ToInt32(_CategoryID), MeasurementID, reading.MeasuredPrimeValue);
        }

        public bool SaveMeasurementReference(int MeasurementID, string SoftID)
        {
            return AttachAndSaveMeasurementReference(MeasurementID, SoftID) != null;
        }

        public bool DeleteMeasurementReference(int MeasurementID)
        {
            return _DataAccess.DeleteMeasurementReference(MeasurementID);
        }

        /// <summary>The reference readings of the current point.</summary>
        public List<MeasureRef> ReferencedMeasurements()
        {
            List<MeasureRef> references = _DataAccess.GetMeasurementReferences(Convert.ToInt32(_CategoryID));
            string softId = _Category != null && _Category.CategoryDetail != null && _Category.CategoryDetail.CategorySensor != null
                ? _Category.CategoryDetail.CategorySensor.SoftID : null;
            foreach (MeasureRef reference in references)
            {
                if (reference.SoftId == null)
                    reference.SoftId = softId;
            }
            return references;
        }
        #endregion

        #region Measurement views
        /// <summary>Drops the reading cache; the next use reloads it.</summary>
        public static void ResetMeasurementViews()
        {
            _Measurements = null;
            _MeasurementViews = null;
        }

        /// <summary>Renews the path names of the views of the points under NodeID (after a rename or move).</summary>
        public static void RefreshMeasurementViewFullPath(int NodeID)
        {
            if (_MeasurementViews == null)
                return;
            foreach (CategoryView category in NodeBusinessLogic.RetrieveCategories(NodeID))
            {
                MeasurementView view = _MeasurementViews.Find(v => v.CategoryID == category.NodeID);
                if (view != null && category.NodeID.HasValue)
                    view.CategoryName = NodeBusinessLogic.RetrieveFullPath(category.NodeID.Value, true);
            }
        }

        /// <summary>The views of the points under NodeID, without their readings.</summary>
        public static List<MeasurementView> RetrieveAllMeasurementViewsWithoutReadings(int NodeID)
        {
            List<MeasurementView> views = new MeasurementBusinessLogic().GetAllMeasurementViews(new List<MeasurementBase>(), NodeID);
            // The grid's rows get their readings from UpdateMeasurementViewReadings, which fills the cached views.
            if (_MeasurementViews == null)
                _MeasurementViews = new List<MeasurementView>();
            _MeasurementViews.RemoveAll(cached => views.Exists(v => v.CategoryID == cached.CategoryID));
            _MeasurementViews.AddRange(views);
            return views;
        }
        #endregion
    }
}
