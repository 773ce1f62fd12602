/*
 * Works out a point's alarm level by building the same MatrixLine that the readings matrix uses.
 * FieldsOf picks the trigger fields of the sensor's group, and ValueOnTrigger reads each field
 * from the reading row. The values go into indicator slots, which AlarmBusinessLogic.CheckAlarm
 * then evaluates. The one-argument GetNodeAlarmLevel first loads the point's latest collected row
 * from its group's table and hands it to the two-argument form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.Alarm
{
    /// <summary>
    /// Data access of the alarms: this part works out the alarm level a point's attached alarms
    /// give its last reading, in stored units (as the alarms hold their thresholds).
    /// </summary>
    public partial class AlarmDataAccess
    {
        /// <summary>
        /// The value of a reading (a row of its tbl_tran_measur_* table) on a trigger field, in
        /// stored units.
        /// </summary>
        public static double? ValueOnTrigger(DataRow Row, AlarmBusinessLogic.FieldsOnTrigger TriggerField)
        {
            // The columns differ from table to table, so a column the row's table lacks yields
            // null instead of an exception, and one switch serves every table.
            Func<string, double?> value = delegate (string Column)
            {
                return Row.Table.Columns.Contains(Column) ? DbParams.ToDouble(Row[Column]) : null;
            };
            switch (TriggerField)
            {
                case AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS:
                    return value("mes_peak");
                case AlarmBusinessLogic.FieldsOnTrigger.USPeak:
                case AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration:
                    return value("mes_realpeak");
                // The crest factor has no column of its own: the measurement class computes it
                // from the RMS and real peak columns. Accelerometer readings use their own class,
                // below.
                case AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor:
                    Measurement.BasicMeasurement basic = new Measurement.BasicMeasurement();
                    basic.MeasuredPrimeValue = value("mes_rms");
                    basic.RealPeakValue = value("mes_realpeak");
                    return basic.CrestFactor;
                case AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration:
                    Measurement.AcceleroStaticMeasurement accelero = new Measurement.AcceleroStaticMeasurement();
                    accelero.MeasuredPrimeValue = value("mes_rms");
                    accelero.RealPeakValue = value("mes_realpeak");
                    return accelero.CrestFactor;
                case AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed:
                    return value("mes_speed");
                case AlarmBusinessLogic.FieldsOnTrigger.Dry:
                    return value("mes_dry");
                case AlarmBusinessLogic.FieldsOnTrigger.RelativeHumidity:
                    return value("mes_relativehumidity");
                // Every field not listed above reads mes_rms, or mes_dry in a table without
                // mes_rms. This covers USRMS, Value, RMSAcceleration, Temperature, RPM and MFL,
                // among others.
                default:
                    return Row.Table.Columns.Contains("mes_rms") ? value("mes_rms") : value("mes_dry");
            }
        }

        /// <summary>The trigger fields the readings of a sensor group have.</summary>
        private static AlarmBusinessLogic.FieldsOnTrigger[] FieldsOf(Sensor.SensorBusinessLogic.SensorGroups Group)
        {
            // Each array's order is the order in which GetNodeAlarmLevel fills the indicator
            // slots. A group that is not listed gets no fields, so its line is checked with no
            // indicators.
            switch (Group)
            {
                case Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                case Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                case Sensor.SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                case Sensor.SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                    return new[] { AlarmBusinessLogic.FieldsOnTrigger.USRMS, AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS, AlarmBusinessLogic.FieldsOnTrigger.USPeak,
                        AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor, AlarmBusinessLogic.FieldsOnTrigger.Value };
                case Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                case Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                    return new[] { AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration, AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration,
                        AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed, AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration };
                case Sensor.SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                    return new[] { AlarmBusinessLogic.FieldsOnTrigger.Dry, AlarmBusinessLogic.FieldsOnTrigger.RelativeHumidity };
                case Sensor.SensorBusinessLogic.SensorGroups.Tempreture:
                    return new[] { AlarmBusinessLogic.FieldsOnTrigger.Temperature };
                case Sensor.SensorBusinessLogic.SensorGroups.RPM:
                    return new[] { AlarmBusinessLogic.FieldsOnTrigger.RPM };
                case Sensor.SensorBusinessLogic.SensorGroups.MassFlow:
                    return new[] { AlarmBusinessLogic.FieldsOnTrigger.MFL };
                default:
                    return new AlarmBusinessLogic.FieldsOnTrigger[0];
            }
        }

        /// <summary>
        /// The level the point's attached alarms give a reading: the highest level of its values
        /// (AlarmBusinessLogic.CheckAlarm); null without alarms or reading.
        /// </summary>
        public AlarmLevel GetNodeAlarmLevel(Node.MeasurementNode Node, DataRow Reading)
        {
            // Also null when the point has no category detail or sensor, because the sensor group
            // decides which fields are read.
            if (Reading == null || Node.AttachedAlarms == null || Node.AttachedAlarms.Count == 0
                || Node.CategoryDetail == null || Node.CategoryDetail.CategorySensor == null)
                return null;

            ReadingsMatrix.Model.MatrixLine line = new ReadingsMatrix.Model.MatrixLine(Node);
            List<ReadingsMatrix.Model.IndicatorMatrix> indicators = new List<ReadingsMatrix.Model.IndicatorMatrix>();
            // A field whose column is missing still gets an indicator, with a null value.
            foreach (AlarmBusinessLogic.FieldsOnTrigger field in FieldsOf(Node.CategoryDetail.CategorySensor.SensorGroupType))
            {
                ReadingsMatrix.Model.IndicatorMatrix indicator = new ReadingsMatrix.Model.IndicatorMatrix();
                indicator.IndicatorTriggerField = field;
                indicator.IndicatorValue = ValueOnTrigger(Reading, field);
                indicators.Add(indicator);
            }
            // Slots are filled in order. Only five slots exist, so a field past the fifth would
            // not be checked; the largest group above has exactly five.
            if (indicators.Count > 0) line.Indicator1 = indicators[0];
            if (indicators.Count > 1) line.Indicator2 = indicators[1];
            if (indicators.Count > 2) line.Indicator3 = indicators[2];
            if (indicators.Count > 3) line.Indicator4 = indicators[3];
            if (indicators.Count > 4) line.Indicator5 = indicators[4];

            // CheckAlarm's return value is not used; the level is read back afterwards from the
            // line it was given.
            new AlarmBusinessLogic(false).CheckAlarm(line);
            return line.GetAlarmLevel();
        }

        /// <summary>The level of the point's last collected reading.</summary>
        public AlarmLevel GetNodeAlarmLevel(Node.MeasurementNode Node)
        {
            // NodeID is required here because it keys the query below.
            if (Node.NodeID == null || Node.AttachedAlarms == null || Node.AttachedAlarms.Count == 0
                || Node.CategoryDetail == null || Node.CategoryDetail.CategorySensor == null)
                return null;
            string table = Measurement.MeasurementDataAccess.GetTableName(Node.CategoryDetail.CategorySensor.SensorGroupType);
            // A sensor group without a measurement table has no reading to judge.
            if (table == null)
                return null;
            DataTable rows = new DataTable();
            // Takes the latest reading by date, breaking ties with the higher mes_id. Only rows
            // whose flag is below NotCollected qualify, so readings not yet collected are skipped.
            using (IDataReader dr = _Database.Reader("SELECT * FROM " + table + " WHERE node_id = " + _Database.P("node") +
                " AND mes_flag < " + _Database.P("flag") + " ORDER BY mes_datetime DESC, mes_id DESC LIMIT 1;",
                "node", Node.NodeID.Value, "flag", (int)Measurement.MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected))
            {
                // Loading the row into a DataTable keeps it usable after the reader is disposed.
                rows.Load(dr);
            }
            // With no reading the row passed on is null, and the other overload turns that into a
            // null level.
            return GetNodeAlarmLevel(Node, rows.Rows.Count > 0 ? rows.Rows[0] : null);
        }
    }
}
