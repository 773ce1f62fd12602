/*
 * Reads UAS4 readings from the current SQLite database and turns each one into a measurement
 * object tied to a mapped UAS3 measurement node. GetMeasurement runs the dynamic import first and
 * then the static import. Each import first rebuilds the TMP view, runs its query, and looks up
 * each row's nodeid in the mapping list; that node's flags choose the concrete measurement type.
 * Shared fields are then filled from the row and from the node's CategoryDetail. With any other
 * database type both imports return empty lists, and failures are rethrown as GARRALIAException
 * naming the method.
 */
using System;
using System.Data;
using System.Collections.Generic;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Operator;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.Device
{
    /// <summary>
    /// ExecuteNonQuery, ExecuteReader and _Database are not declared here; they come from the
    /// DataAccess base, so the connection must be set up there before any import runs.
    /// </summary>
    public class ImportGARRALIA340UAS4Readings : Database.DataAccess
    {
        /// <summary>
        /// Mapping from UAS4 point ids to UAS3 nodes. The IsExtended flag of each entry's node
        /// decides whether it serves the dynamic lookup (true) or the static lookup (false).
        /// </summary>
        private List<UAS4ToUAS3MeasurementNode> _UAS4CategoryList;

        /// <summary>
        /// Only the reference is stored, so changes the caller makes to the list afterwards are
        /// seen by later imports.
        /// </summary>
        public ImportGARRALIA340UAS4Readings(List<UAS4ToUAS3MeasurementNode> _List)
        {
            _UAS4CategoryList = _List;
        }

        /// <summary>
        /// Builds TMP with one row per (dynamic reading, parameter) pair, carrying the parameter
        /// name and the reading's date, serials, calibration dates and waveform data. Because every
        /// join is an inner join, a parameter value with no waveform row or no matching point is
        /// left out of the view.
        /// </summary>
        private void CreateView()
        {
            try
            {
                // The DROP runs first so that calling this method again on the same database
                // replaces the view instead of failing because TMP already exists.
                string SqlString =
                    "DROP VIEW IF EXISTS TMP;" + Environment.NewLine +
                    "CREATE VIEW TMP AS" + Environment.NewLine +
                    "SELECT rpdm.readingpointofmeasuredynamic, rpdm.valuedouble, rpdm.pointofmeasuredynparam, rpdm.pointofmeasuredynamic, rpd.readingdatetime, " + Environment.NewLine +
                    "rpd.sensorserialnumber, rpd.deviceserialnumber, rpd.sensorlastcalibdate, rpd.devicelastcalibdate, " + Environment.NewLine +
                    "pointofmeasuredynparam.name, rwf.timelength, rwf.samplingrate, rwf.bitspersample" + Environment.NewLine +
                    "FROM readingpointofmeasuredynparam as rpdm" + Environment.NewLine +
                    "JOIN readingpointofmeasuredynamic rpd ON rpd.id = rpdm.readingpointofmeasuredynamic" + Environment.NewLine +
                    "JOIN readingwaveform as rwf ON rwf.readingpointofmeasuredynamic = rpdm.readingpointofmeasuredynamic" + Environment.NewLine +
                    "JOIN pointofmeasuredynparam ON pointofmeasuredynparam.id = rpdm.pointofmeasuredynparam" + Environment.NewLine +
                    "JOIN pointofmeasuredynamic ON pointofmeasuredynamic.id = rpdm.pointofmeasuredynamic"
                    ;

                ExecuteNonQuery(SqlString, false);
            }
            catch (Exception ex)
            {
                // Only the message goes into the new exception; the original exception type and
                // stack trace are not passed on.
                throw new GARRALIAException(ex.Message, "ImportGARRALIA340_UAS4Readings", "CreateView");
            }
        }

        /// <summary>
        /// Pivots TMP's per-parameter rows into one row per reading. Each LEFT JOIN picks the row
        /// with the same point and date-time whose name matches, and it yields NULL if that
        /// parameter is absent. Example: a reading with four parameters gives four rpdm rows, which
        /// produce identical pivoted rows, and DISTINCT reduces them to one. Paired names such as
        /// 'RMS' and 'RMS Velocity' place ultrasonic and accelerometer values in the same column.
        /// </summary>
        private string DynamicReadingSQL()
        {
            return
                "SELECT DISTINCT rpdm.readingpointofmeasuredynamic as measurementid, rpdm.pointofmeasuredynamic as nodeid, rpdm.readingdatetime as readingdatetime," + Environment.NewLine +
                "rpdm.sensorserialnumber as sensorserialnumber," + Environment.NewLine +
                "rpdm.deviceserialnumber as deviceserialnumber," + Environment.NewLine +
                "rpdm.sensorlastcalibdate as sensorlastcalibdate," + Environment.NewLine +
                "rpdm.devicelastcalibdate as devicelastcalibdate," + Environment.NewLine +
                "sr.valuedouble as RMS," + Environment.NewLine +
                "s.valuedouble as MaxRMS," + Environment.NewLine +
                "rt.valuedouble as Peak," + Environment.NewLine +
                "f.valuedouble as CrestFactor," + Environment.NewLine +
                "m.valuedouble as Sensitivity," + Environment.NewLine +
                "rpdm.timelength as timelength," + Environment.NewLine +
                "rpdm.samplingrate as samplingrate," + Environment.NewLine +
                "rpdm.bitspersample as bitspersample" + Environment.NewLine +
                "FROM TMP rpdm" + Environment.NewLine +
                "LEFT JOIN TMP sr" + Environment.NewLine +
                "ON rpdm.pointofmeasuredynamic = sr.pointofmeasuredynamic and rpdm.readingdatetime = sr.readingdatetime and(sr.name = 'RMS' OR sr.name = 'RMS Velocity')" + Environment.NewLine +
                "LEFT JOIN TMP s" + Environment.NewLine +
                "ON rpdm.pointofmeasuredynamic = s.pointofmeasuredynamic and rpdm.readingdatetime = s.readingdatetime and(s.name = 'Max RMS' OR s.name = 'RMS acc')" + Environment.NewLine +
                "LEFT JOIN TMP rt" + Environment.NewLine +
                "ON rpdm.pointofmeasuredynamic = rt.pointofmeasuredynamic and rpdm.readingdatetime = rt.readingdatetime and(rt.name = 'Peak' OR rt.name = 'Peak acc')" + Environment.NewLine +
                "LEFT JOIN TMP f" + Environment.NewLine +
                "ON rpdm.pointofmeasuredynamic = f.pointofmeasuredynamic and rpdm.readingdatetime = f.readingdatetime and f.name = 'Crest Factor'" + Environment.NewLine +
                "LEFT JOIN TMP m" + Environment.NewLine +
                "ON rpdm.pointofmeasuredynamic = m.pointofmeasuredynamic and rpdm.readingdatetime = m.readingdatetime and m.name = 'Sensivity'" + Environment.NewLine +
                "ORDER BY rpdm.pointofmeasuredynamic;"
                ;
        }

        /// <summary>
        /// Static readings need no pivot, so there is one row per reading. The join keeps only
        /// readings whose static point exists, and param1 is exposed as param for the temperature
        /// emissivity.
        /// </summary>
        private string StaticReadingSQL()
        {
            return
                "SELECT rdps.id as measurementid, rdps.pointofmeasurestatic as nodeid, rdps.valuedouble as static_value, rdps.readingdatetime, rdps.param1 as param" + Environment.NewLine +
                "FROM readingpointofmeasurestatic as rdps" + Environment.NewLine +
                "JOIN pointofmeasurestatic as ps on ps.id = rdps.pointofmeasurestatic;"
                ;
        }

        /// <summary>
        /// The combined list holds all dynamic measurements, ordered by point, followed by the
        /// static ones.
        /// </summary>
        public List<MeasurementBase> GetMeasurement(Operator.Operator _Operator)
        {
            List<MeasurementBase> list = GetDynamicMeasurement(_Operator);
            list.AddRange(GetStaticMeasurement(_Operator));
            return list;
        }

        private List<MeasurementBase> GetDynamicMeasurement(Operator.Operator _Operator)
        {
            IDataReader reader = null;
            List<MeasurementBase> _MeasurementList = new List<MeasurementBase>();

            // This is not an error path: for a non-SQLite database the method quietly returns an
            // empty list.
            if (_Database.DbType == Database.DAShared.DbTypes.SQLite)
            {
                // CreateView sits outside the try block, so a failure there reaches the caller as
                // CreateView's own GARRALIAException rather than being rewrapped here.
                CreateView();

                string SqlString = DynamicReadingSQL();

                try
                {
                    reader = ExecuteReader(SqlString);

                    while (reader.Read())
                    {
                        // A NULL nodeid reads as an empty string and fails in Convert.ToInt32 with
                        // a FormatException, which the catch below wraps.
                        int _UAS4Id = Convert.ToInt32(reader["nodeid"].ToString());
                        // Find returns null when an id is not in the mapping, so an unmapped point
                        // causes a NullReferenceException. The catch below wraps it.
                        // Static and dynamic points are numbered apart: ExportSDT340 writes the extended nodes as the dynamic ones.
                        MeasurementNode _MeasurementNode = _UAS4CategoryList.Find(n => n.Id == _UAS4Id && n.UAS3MeasurementNode.IsExtended).UAS3MeasurementNode;
                        MeasurementBase _Measurement = null;

                        // Ultrasonic nodes become ExtendedMeasurement; every other dynamic node is
                        // treated as an accelerometer reading.
                        if (_MeasurementNode.IsUltraSonic)
                        {
                            _Measurement = GetExtendedMeasurement(reader);
                        }
                        else
                        {
                            _Measurement = GetAcceleroDynamicMeasurement(reader);
                        }

                        // The type-specific values are set first, and then the fields shared by
                        // both types are filled here.
                        _Measurement.MeasurementID = Convert.ToInt32(reader["measurementid"].ToString());
                        _Measurement.CategoryID = _MeasurementNode.NodeID;
                        // Sensor, filter and mixer settings come from the mapped node's
                        // CategoryDetail rather than from the database row.
                        _Measurement.Sensor = _MeasurementNode.CategoryDetail.CategorySensor;
                        _Measurement.Sensitivity = Convert.ToDouble(reader["Sensitivity"], BLShared.NumberFormatInfo_P);
                        // timelength is parsed as whole-number text, so a stored value such as
                        // "2.5" throws FormatException.
                        _Measurement.RecordTime = Convert.ToInt32(reader["timelength"].ToString());
                        _Measurement.LPFilterFrequency = _MeasurementNode.CategoryDetail.Filter_mk2;
                        _Measurement.MixerFrequency = _MeasurementNode.CategoryDetail.Mixer_mk2;
                        // Unlike the numeric values, this date is parsed from text in the current
                        // culture of this PC.
                        _Measurement.MeasuredDateTime = Convert.ToDateTime(reader["readingdatetime"].ToString());
                        _Measurement.SensorSerial = Convert.ToInt32(reader["sensorserialnumber"].ToString());
                        _Measurement.InstrumentSerial = Convert.ToInt32(reader["deviceserialnumber"].ToString());

                        // A NULL column reads as an empty string, so a missing calibration date
                        // leaves the property at its default value.
                        if(reader["sensorlastcalibdate"].ToString() != string.Empty)
                            _Measurement.SensorLCDateTime = Convert.ToDateTime(reader["sensorlastcalibdate"].ToString());

                        if(reader["devicelastcalibdate"].ToString() != string.Empty)
                            _Measurement.InstrumentLCDateTime = Convert.ToDateTime(reader["devicelastcalibdate"].ToString());

                        // Every imported reading is marked Normal; nothing in the data is used to
                        // set a different status.
                        _Measurement.MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.Normal;
                        _Measurement.Operator = _Operator;

                        _MeasurementList.Add(_Measurement);
                    }

                    reader.Close();
                }
                catch (Exception ex)
                {
                    // The method name in the message tells the dynamic and static import failures
                    // apart.
                    throw new GARRALIAException(ex.Message, "ImportGARRALIA340UAS4Readings", "GetDynamicMeasurement()");
                }
                finally
                {
                    if (reader != null) reader.Close();
                }
            }

            return _MeasurementList;
        }

        /// <summary>
        /// Works the same way as GetDynamicMeasurement, but uses the static query, the non-extended
        /// mapping entries and the RPM or temperature types.
        /// </summary>
        private List<MeasurementBase> GetStaticMeasurement(Operator.Operator _Operator)
        {
            IDataReader reader = null;
            List<MeasurementBase> _MeasurementList = new List<MeasurementBase>();

            if (_Database.DbType == Database.DAShared.DbTypes.SQLite)
            {
                CreateView();

                string SqlString = StaticReadingSQL();

                try
                {
                    reader = ExecuteReader(SqlString);

                    while (reader.Read())
                    {
                        int _UAS4Id = Convert.ToInt32(reader["nodeid"].ToString());
                        // Because the lookup is restricted to non-extended entries, a static point
                        // whose id equals a dynamic point's id still maps to its own static node.
                        MeasurementNode _MeasurementNode = _UAS4CategoryList.Find(n => n.Id == _UAS4Id && !n.UAS3MeasurementNode.IsExtended).UAS3MeasurementNode;
                        MeasurementBase _Measurement = null;

                        // Only RPM nodes are treated specially; any other static node is read as a
                        // temperature with an emissivity.
                        if (_MeasurementNode.IsRPM)
                        {
                            _Measurement = GetRPMMeasurement(reader);
                        }
                        else
                        {
                            _Measurement = GetTemperatureMeasurement(reader);
                        }

                        _Measurement.MeasurementID = Convert.ToInt32(reader["measurementid"].ToString());
                        _Measurement.CategoryID = _MeasurementNode.NodeID;
                        _Measurement.Sensor = _MeasurementNode.CategoryDetail.CategorySensor;
                        // This date is also parsed from text in the current culture of this PC.
                        _Measurement.MeasuredDateTime = Convert.ToDateTime(reader["readingdatetime"].ToString());
                        // StaticReadingSQL selects no serial numbers or calibration dates: a static
                        // reading keeps their defaults.

                        _Measurement.MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.Normal;
                        _Measurement.Operator = _Operator;

                        _MeasurementList.Add(_Measurement);
                    }

                    reader.Close();
                }
                catch (Exception ex)
                {
                    throw new GARRALIAException(ex.Message, "ImportGARRALIA340UAS4Readings", "GetStaticMeasurement()");
                }
                finally
                {
                    if (reader != null) reader.Close();
                }
            }

            return _MeasurementList;
        }

        /// <summary>
        /// Values are converted with BLShared.NumberFormatInfo_P, not through text in this PC's
        /// culture, so that the value read does not depend on that culture.
        /// </summary>
        private MeasurementBase GetExtendedMeasurement(IDataReader _Reader)
        {
            // RMS goes to the prime value, MaxRMS to the measured peak and Peak to the real peak.
            // A NULL column in any of them throws InvalidCastException.
            return new ExtendedMeasurement
            {
                MeasuredPrimeValue = Convert.ToDouble(_Reader["RMS"], BLShared.NumberFormatInfo_P),
                MeasuredPeakValue = Convert.ToDouble(_Reader["MaxRMS"], BLShared.NumberFormatInfo_P),
                RealPeakValue = Convert.ToDouble(_Reader["Peak"], BLShared.NumberFormatInfo_P)
            };
        }

        private MeasurementBase GetAcceleroDynamicMeasurement(IDataReader _Reader)
        {
            // For accelerometers the mapping shifts: the RMS column becomes Speed, MaxRMS (or 'RMS
            // acc') becomes the prime value, and Peak becomes the real peak.
            return new AcceleroDynamicMeasurement
            {
                Speed = Convert.ToDouble(_Reader["RMS"], BLShared.NumberFormatInfo_P),
                MeasuredPrimeValue = Convert.ToDouble(_Reader["MaxRMS"], BLShared.NumberFormatInfo_P),
                RealPeakValue = Convert.ToDouble(_Reader["Peak"], BLShared.NumberFormatInfo_P),
            };
        }

        private RPMMeasurement GetRPMMeasurement(IDataReader _Reader)
        {
            // An RPM reading uses only static_value; the param column is not read.
            return new RPMMeasurement
            {
                MeasuredPrimeValue = Convert.ToDouble(_Reader["static_value"], BLShared.NumberFormatInfo_P)
            };
        }

        /// <summary>
        /// Like the other value readers, this one converts with BLShared.NumberFormatInfo_P, so the
        /// value does not depend on the culture of this PC.
        /// </summary>
        private TemperatureMeasurement GetTemperatureMeasurement(IDataReader _Reader)
        {
            // The static reading's param1 column becomes the emissivity, so a NULL there throws
            // InvalidCastException.
            return new TemperatureMeasurement
            {
                MeasuredPrimeValue = Convert.ToDouble(_Reader["static_value"], BLShared.NumberFormatInfo_P),
                Emissivity = Convert.ToDouble(_Reader["param"], BLShared.NumberFormatInfo_P)
            };
        }
    }
}
