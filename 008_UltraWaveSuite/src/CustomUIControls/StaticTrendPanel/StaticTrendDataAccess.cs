/*
 * Builds the DataTable behind a static trend graph: one row per visible reading of a measurement
 * point, a MeasureDate column for the reading time, and one double column per measured value.
 * GetGraphLayerData turns the chosen limit into two filter strings, one for measurements and one
 * for events. It then creates a MeasurementBusinessLogic for the category ID and passes the table
 * and the measurement filter to the Fill method chosen by the sensor group. Each Fill method adds
 * a value column only when a reading first needs it, writes StaticTrendNullValue for not-collected
 * and back-to-operation readings, and leaves other missing values as DBNull. Double columns that
 * end up with no real value are dropped before the table is returned, and the event filter string
 * stays readable through EventFilterCondition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Globalization;

using UltraWave_Suite.Database;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Event;
using UltraWave_Suite.Lube;
using UltraWave_Suite.MeasurementParameter;

namespace UltraWave_Suite.CustomUIControls.StaticTrendPanel
{
    /// <summary>
    /// Class StaticTrendDataAccess
    /// </summary>
    public class StaticTrendDataAccess : DataAccess
    {
        /// <summary>
        /// The _ measure manager
        /// </summary>
        private MeasurementBusinessLogic _MeasureManager;

        /// <summary>
        /// The _ event filter condition
        /// </summary>
        private String _EventFilterCondition = String.Empty;
        /// <summary>
        /// Gets the event filter condition.
        /// </summary>
        /// <value>The event filter condition.</value>
        public String EventFilterCondition
        {
            // Only GetGraphLayerData writes the backing field, so this value matches the limit of
            // the most recent call to that method. Before any call it is the empty string. Each
            // call clears it before rebuilding it, so a caller that wants event markers for the
            // same span as the graph must read it after GetGraphLayerData returns.
            get { return _EventFilterCondition; }
        }

        /// <summary>
        /// Gets the graph layer data.
        /// </summary>
        /// <param name="CategoryType">Type of the category.</param>
        /// <param name="CategoryID">The category ID.</param>
        /// <param name="LimitType">Type of the limit.</param>
        /// <param name="LimitValue">The limit value.</param>
        /// <returns>DataTable.</returns>
        public DataTable GetGraphLayerData(SensorBusinessLogic.SensorGroups CategoryType, Int32 CategoryID, MeasurementParameter.MesParaBusinessLogic.MeasurementLimits LimitType, String LimitValue)
        {
            // The result is built in three steps: the limit becomes a pair of filter strings, the
            // sensor group selects the Fill method that adds columns and rows, and double columns
            // with no real value are removed. The returned table is never null. A group with no
            // case below gives a table with no columns and no rows.
            DataTable LayerData = null;

            // Measurement Filter condition
            String FilterCondition = String.Empty;

            // The field is cleared first. If parsing LimitValue below throws, EventFilterCondition
            // is then left empty rather than still holding the filter from the previous call.
            _EventFilterCondition = String.Empty;

            // Each branch writes the two strings in parallel, with the same bounds and the same
            // sort direction. The measurement string names mes_datetime and the event string names
            // event_date, so graph points and event markers cover the same span.
            switch (LimitType)
            {
                case MeasurementParameter.MesParaBusinessLogic.MeasurementLimits.Most_Recent:
                    Int32 RecordLimit;
                    // LimitValue is parsed as an invariant-culture integer. For "20" the strings
                    // become "order by mes_datetime desc limit 20" and "order by event_date desc
                    // limit 20", which gives the twenty newest rows, newest first. Text that does
                    // not parse, such as an empty string, "abc" or a number above Int32.MaxValue,
                    // goes to the else branch.
                    if (Int32.TryParse(LimitValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out RecordLimit))
                    {
                        // The count is written back with the invariant culture, so the SQL text
                        // never picks up culture-specific digit grouping or signs.
                        FilterCondition = "order by mes_datetime desc limit " + RecordLimit.ToString(CultureInfo.InvariantCulture);
                        _EventFilterCondition = "order by event_date desc limit " + RecordLimit.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // Without a usable count there is no limit, so the whole history is
                        // returned, still newest first. The row order therefore differs from the
                        // other limit types, which sort oldest first.
                        FilterCondition = "order by mes_datetime desc";
                        _EventFilterCondition = "order by event_date desc";
                    }
                    break;
                case MeasurementParameter.MesParaBusinessLogic.MeasurementLimits.Date_Range:
                    // LimitValue must hold two timestamps in the exact form dd/MMM/yyyy HH:mm:ss,
                    // joined by a comma. The text before the first comma is the start and the text
                    // after it is the end. With no comma, IndexOf returns -1 and Substring(0, -1)
                    // throws ArgumentOutOfRangeException. A part in any other form makes
                    // ParseExact throw FormatException, and the null provider means month
                    // abbreviations are read in the current culture.
                    DateTime DateFrom = DateTime.ParseExact(LimitValue.Substring(0, LimitValue.IndexOf(",")), "dd/MMM/yyyy HH:mm:ss", null);
                    // Everything after the first comma is the end value, so a second comma would
                    // become part of the text that ParseExact must accept and would make it throw.
                    DateTime DateTo = DateTime.ParseExact(LimitValue.Substring(LimitValue.IndexOf(",") + 1), "dd/MMM/yyyy HH:mm:ss", null);

                    // Only the yyyy-MM-dd day of each bound is kept, and both sides of each
                    // comparison use date(), so the range covers whole days at both ends. A start
                    // time late in the day still takes in that day's earlier readings. Unlike the
                    // Most_Recent strings, these begin with "and" and sort oldest first.
                    FilterCondition = "and date(mes_datetime) >='" + DateFrom.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' and date(mes_datetime) <= '" + DateTo.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' order by mes_datetime";
                    // The event string uses the same two days and the same inclusive comparisons
                    // on event_date, so events shown with the trend fall within the span the graph
                    // itself covers.
                    _EventFilterCondition = "and date(event_date) >='" + DateFrom.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' and date(event_date) <= '" + DateTo.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' order by event_date";

                    break;
                case MeasurementParameter.MesParaBusinessLogic.MeasurementLimits.From_Event:
                    // The event manager is local to this branch because it is needed only to look
                    // up the starting event; no other limit type touches it.
                    EventBusinessLogic _EventManager = new EventBusinessLogic();
                    // LimitValue is an event ID here. Convert.ToInt32 throws FormatException for
                    // non-numeric text and turns a null string into 0, which is then looked up
                    // like any other ID.
                    Event.Event _EventItem = _EventManager.RetrieveEvent(Convert.ToInt32(LimitValue));
                    if (_EventItem != null)
                    {
                        // Readings from the event's calendar day onward are kept, oldest first.
                        // The time of the event is dropped by the yyyy-MM-dd format, so readings
                        // taken earlier on that same day are included too.
                        FilterCondition = "and date(mes_datetime) >='" + _EventItem.EventDateTime.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' order by mes_datetime";
                        _EventFilterCondition = "and date(event_date) >='" + _EventItem.EventDateTime.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' order by event_date";
                    }
                    else
                    {
                        // When no event is found for the ID there is no lower bound, so the graph
                        // shows the full history, oldest first.
                        FilterCondition = "order by mes_datetime";
                        _EventFilterCondition = "order by event_date";
                    }

                    break;
                default:

                    // Any limit type without its own case above gets the full history with no
                    // bound, oldest first, for both measurements and events.
                    FilterCondition = "order by mes_datetime";
                    _EventFilterCondition = "order by event_date";
                    break;
            }

            // A fresh table is made on every call, so columns from a previous graph never carry
            // over. The Fill methods add every column themselves, MeasureDate first.
            LayerData = new DataTable();

            // This field must be set before the Fill call below, which reads it to query the
            // readings of CategoryID. It is replaced on each call, so the Fill methods only ever
            // see the manager for the current category.
            _MeasureManager = new MeasurementBusinessLogic(CategoryID);

            // Each sensor group maps to one Fill method. Accelerometer_Basic and
            // Accelerometer_Extended use methods with identical column rules that differ only in
            // the list they read. A group with no case leaves the table without columns or rows,
            // and the empty table is still returned.
            switch (CategoryType)
            {
                case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                    FillUltrasoundBasicData(LayerData, FilterCondition);
                    break;
                case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                    FillUltrasoundExtendedData(LayerData, FilterCondition);
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                    FillAcceleroBasicData(LayerData, FilterCondition);
                    break;
                case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                    FillAcceleroDynamicData(LayerData, FilterCondition);
                    break;
                case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                    FillAccousticBasicData(LayerData, FilterCondition);
                    break;
                case SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                    FillAccousticExtendedData(LayerData, FilterCondition);
                    break;
                case SensorBusinessLogic.SensorGroups.Tempreture:
                    FillTempretureData(LayerData, FilterCondition);
                    break;
                case SensorBusinessLogic.SensorGroups.RPM:
                    FillRPMData(LayerData, FilterCondition);
                    break;
                case SensorBusinessLogic.SensorGroups.MassFlow:
                    FillMassFlowBasicData(LayerData, FilterCondition);
                    break;
                case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                    FillHumidityData(LayerData, FilterCondition);
                    break;
            }

            // A not-collected or back-to-operation reading adds every value column with the null
            // value only. A value that no reading holds (Max RMS, Peak or Crest factor of readings
            // entered with their RMS alone) would then still become a curve, on an empty Y axis of
            // its own: such a column is left out.
            foreach (DataColumn column in LayerData.Columns.Cast<DataColumn>().Where(c => c.DataType == typeof(double) && !LayerData.Rows.Cast<DataRow>().Any(r => r[c] is double v && v != StaticTrendBusinessLogic.StaticTrendNullValue)).ToList())
                LayerData.Columns.Remove(column);

            // By this point every remaining double column holds at least one value other than
            // StaticTrendNullValue and DBNull. MeasureDate is typed DateTime, so the pass above
            // never removes it. That pass collects the columns into a list before removing them,
            // so the removals do not change the collection being enumerated.
            return LayerData;
        }

        /// <summary>
        /// Fills the ultrasound basic data.
        /// </summary>
        /// <param name="LayerData">The layer data.</param>
        /// <param name="FilterCondition">The filter condition.</param>
        private void FillUltrasoundBasicData(DataTable LayerData, String FilterCondition)
        {
            // Reads the basic ultrasound readings that match FilterCondition and adds one row per
            // reading that MeasureHided does not hide, in the order the list is returned. That
            // order comes from the order by clause in the filter. The value columns are USRMS,
            // USMaxRMS, USPeak, USCrestFactor and GreaseQty, each created the first time a reading
            // needs it. A row that lacks a value for an existing column keeps DBNull there.
            DataRow TempRow;

            // The query runs through _MeasureManager, so GetGraphLayerData must already have
            // created it for the current category.
            List<BasicMeasurement> Measurements = _MeasureManager.RetrieveUltrasoundBasicMeasurements(FilterCondition);
            // MeasureDate is added before any row is made, so it is always the first column. When
            // the list is empty, the table ends up with this one column and no rows.
            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString(), typeof(DateTime));

            for (int Index = 0; Index < Measurements.Count; Index++)
            {
                // If the measure is not to be hided

                if (MeasurementBusinessLogic.MeasureHided(Measurements[Index]) == false)
                {
                    // Readings for which MeasureHided returns true get no row at all, so they
                    // leave neither a gap nor a null-value point in the trend.
                    TempRow = LayerData.NewRow();
                    // The reading time is written as text in the dd/MMM/yyyy HH:mm:ss form, the
                    // same form the Date_Range limit string uses.
                    TempRow[StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString()] = Measurements[Index].MeasuredDateTime.ToString("dd/MMM/yyyy HH:mm:ss");

                    // Not-collected and back-to-operation readings have no values to show. Every
                    // value column this method can create is made to exist and receives
                    // StaticTrendNullValue, so the reading still appears as a point at its time.
                    // If no other reading has a real value in a column, GetGraphLayerData removes
                    // that column.
                    if ((Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected) || (Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.BackToOperation))
                    {
                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        // GreaseQty gets the null value here, even though collected readings fill
                        // it only under the lube conditions further down.
                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.GreaseQty.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.GreaseQty.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.GreaseQty.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;
                    }
                    else
                    {
                        // For a collected reading, each value is written only when present, and
                        // its column is added on first use. A reading with RMS 12.3456 and no
                        // MaxRMS puts 12.35 in USRMS. USMaxRMS then stays DBNull for that row, or
                        // is not created yet if no earlier reading had one.
                        if (Measurements[Index].MeasuredPrimeValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString(), typeof(double));
                            }
                            // Math.Round with two digits rounds a midpoint to the even digit, so
                            // 0.125 is stored as 0.12, not 0.13. The same rounding applies to
                            // every value below except the grease quantity.
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString()] = Math.Round(Measurements[Index].MeasuredPrimeValue.Value, 2);
                        }

                        if (Measurements[Index].MeasuredPeakValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString(), typeof(double));
                            }
                            // USMaxRMS is filled from MeasuredPeakValue, while USPeak below comes
                            // from RealPeakValue; they are two separate fields of the reading.
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString()] = Math.Round(Measurements[Index].MeasuredPeakValue.Value, 2);
                        }

                        if (Measurements[Index].RealPeakValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString(), typeof(double));
                            }
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()] = Math.Round(Measurements[Index].RealPeakValue.Value, 2);
                        }

                        if (Measurements[Index].CrestFactor.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString(), typeof(double));
                            }
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString()] = Math.Round(Measurements[Index].CrestFactor.Value, 2);
                        }

                        // Grease data comes only from readings that have a shot count and whose
                        // lube alarm status is not free_mode. Readings in free_mode do not create
                        // the GreaseQty column, so a series of them alone never adds a grease
                        // curve.
                        if (Measurements[Index].NbGreaseShot.HasValue)
                        {
                            // The status is converted to Int32 and compared with the enum member's
                            // GetHashCode, which for an int-based enum returns its underlying
                            // number.
                            if (Convert.ToInt32(Measurements[Index].LubeAlarmStatus) != LubeAlarmBusinessLogic.LubeAlarmStatus.free_mode.GetHashCode())
                            {
                                if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.GreaseQty.ToString()) == false)
                                {
                                    LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.GreaseQty.ToString(), typeof(double));
                                }

                                // The grease quantity is stored without rounding. When a reading
                                // has a shot count but no quantity, DBNull is written, so the
                                // column exists while that point stays empty. A column left with
                                // only DBNull and null values is dropped by GetGraphLayerData.
                                if (Measurements[Index].GreaseQty.HasValue)
                                {
                                    TempRow[StaticTrendBusinessLogic.LayerDataColumns.GreaseQty.ToString()] = Measurements[Index].GreaseQty;
                                }
                                else
                                {
                                    TempRow[StaticTrendBusinessLogic.LayerDataColumns.GreaseQty.ToString()] = System.DBNull.Value;
                                }
                            }
                        }
                    }

                    // The row is added whatever values it received, so a collected reading with no
                    // values at all still gives a row that holds only its date.
                    LayerData.Rows.Add(TempRow);
                }
            }
        }

        /// <summary>
        /// Fills the ultrasound extended data.
        /// </summary>
        /// <param name="LayerData">The layer data.</param>
        /// <param name="FilterCondition">The filter condition.</param>
        private void FillUltrasoundExtendedData(DataTable LayerData, String FilterCondition)
        {
            // Applies the same column set and null-value rules as FillUltrasoundBasicData to
            // extended ultrasound readings, which are retrieved with false as the second argument.
            // One more grease rule applies: readings in intermediate_reading status are also
            // skipped.
            DataRow TempRow;

            // Like every Fill method, this one depends on _MeasureManager having been created by
            // GetGraphLayerData for the current category.
            List<ExtendedMeasurement> Measurements = _MeasureManager.RetrieveUltrasoundExtendedMeasurements(FilterCondition, false);
            // MeasureDate is added first, before any reading is looked at, so it stays the first
            // column even when the query returns nothing.
            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString(), typeof(DateTime));

            for (int Index = 0; Index < Measurements.Count; Index++)
            {
                // If the measure is not to be hided

                if (MeasurementBusinessLogic.MeasureHided(Measurements[Index]) == false)
                {
                    // Only readings not hidden by MeasureHided reach this point. Each one gets
                    // exactly one row, in the order of the filter's order by clause.
                    TempRow = LayerData.NewRow();
                    TempRow[StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString()] = Measurements[Index].MeasuredDateTime.ToString("dd/MMM/yyyy HH:mm:ss");

                    // Not-collected and back-to-operation readings get StaticTrendNullValue in all
                    // five value columns, GreaseQty included, so these status points appear on
                    // every curve the table carries.
                    if ((Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected) || (Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.BackToOperation))
                    {
                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.GreaseQty.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.GreaseQty.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.GreaseQty.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                    }
                    else
                    {
                        // Collected readings fill USRMS, USMaxRMS, USPeak and USCrestFactor from
                        // their own fields, each rounded to two decimals and only when present.
                        // This matches the basic ultrasound method.
                        if (Measurements[Index].MeasuredPrimeValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString(), typeof(double));
                            }
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString()] = Math.Round(Measurements[Index].MeasuredPrimeValue.Value, 2);
                        }

                        if (Measurements[Index].MeasuredPeakValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString(), typeof(double));
                            }
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString()] = Math.Round(Measurements[Index].MeasuredPeakValue.Value, 2);
                        }

                        if (Measurements[Index].RealPeakValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString(), typeof(double));
                            }
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()] = Math.Round(Measurements[Index].RealPeakValue.Value, 2);
                        }

                        if (Measurements[Index].CrestFactor.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString(), typeof(double));
                            }
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString()] = Math.Round(Measurements[Index].CrestFactor.Value, 2);
                        }

                        if (Measurements[Index].NbGreaseShot.HasValue)
                        {
                            // A shot count alone is not enough to chart grease: the status must be
                            // neither free_mode nor, in this extended variant,
                            // intermediate_reading. Both checks compare the Int32 status with the
                            // enum members' underlying numbers.
                            if (Convert.ToInt32(Measurements[Index].LubeAlarmStatus) != LubeAlarmBusinessLogic.LubeAlarmStatus.free_mode.GetHashCode())
                            {
                                if (Convert.ToInt32(Measurements[Index].LubeAlarmStatus) != LubeAlarmBusinessLogic.LubeAlarmStatus.intermediate_reading.GetHashCode())
                                {
                                    // The column is created only by readings that pass both status
                                    // checks. Readings in either excluded status never add a
                                    // GreaseQty curve on their own.
                                    if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.GreaseQty.ToString()) == false)
                                    {
                                        LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.GreaseQty.ToString(), typeof(double));
                                    }

                                    // When the quantity is missing, DBNull is written rather than
                                    // the null value, so this point stays an ordinary gap instead
                                    // of a status marker.
                                    if (Measurements[Index].GreaseQty.HasValue)
                                    {
                                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.GreaseQty.ToString()] = Measurements[Index].GreaseQty;
                                    }
                                    else
                                    {
                                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.GreaseQty.ToString()] = System.DBNull.Value;
                                    }
                                }
                            }
                        }

                    }
                    // Every visible reading adds a row, even when none of its values were present
                    // and only MeasureDate is set.
                    LayerData.Rows.Add(TempRow);
                }
            }
        }

        /// <summary>
        /// Fills the accelerometer basic data.
        /// </summary>
        /// <param name="LayerData">The layer data.</param>
        /// <param name="FilterCondition">The filter condition.</param>
        private void FillAcceleroBasicData(DataTable LayerData, String FilterCondition)
        {
            // Builds the accelerometer columns VibAccRMS, VibVeloRMS, VibAccPeak and
            // VibAccCrestFactor from static accelerometer readings. This group has no max RMS
            // column and no grease column. Acceleration and velocity values are passed through
            // unit conversion calls before rounding.
            DataRow TempRow;

            // The readings come through _MeasureManager, set by GetGraphLayerData for the current
            // category before this method runs.
            List<AcceleroStaticMeasurement> Measurements = _MeasureManager.RetrieveAcceleroStaticMeasurements(FilterCondition);
            // MeasureDate leads the column list; the value columns follow in the order readings
            // first require them.
            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString(), typeof(DateTime));

            for (int Index = 0; Index < Measurements.Count; Index++)
            {
                // If the measure is not to be hided

                if (MeasurementBusinessLogic.MeasureHided(Measurements[Index]) == false)
                {
                    // Hidden readings produce no row. Visible ones each produce one, in the order
                    // returned by the query.
                    TempRow = LayerData.NewRow();
                    TempRow[StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString()] = Measurements[Index].MeasuredDateTime.ToString("dd/MMM/yyyy HH:mm:ss");

                    // For not-collected and back-to-operation readings, all four accelerometer
                    // columns receive StaticTrendNullValue, so the status point is present on each
                    // curve.
                    if ((Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected) || (Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.BackToOperation))
                    {
                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibAccRMS.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibAccRMS.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibAccRMS.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibVeloRMS.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibVeloRMS.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibVeloRMS.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibAccCrestFactor.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibAccCrestFactor.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibAccCrestFactor.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;
                    }
                    else
                    {
                        // A collected reading writes only the values it has. A missing value
                        // leaves DBNull in that row, or leaves the column absent if no reading has
                        // needed it yet.
                        if (Measurements[Index].MeasuredPrimeValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibAccRMS.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibAccRMS.ToString(), typeof(double));
                            }
                            // RMS acceleration goes through ConvertAccelerationValue with false
                            // before rounding. The rounding applies to the converted number, so
                            // the two decimals are in whatever unit that call returns.
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibAccRMS.ToString()] = Math.Round(MeasurementBusinessLogic.ConvertAccelerationValue(Measurements[Index].MeasuredPrimeValue.Value, false), 2);
                        }

                        if (Measurements[Index].RealPeakValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString(), typeof(double));
                            }
                            // The peak uses the same conversion as the RMS value, so both
                            // acceleration columns are in the same unit.
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString()] = Math.Round(MeasurementBusinessLogic.ConvertAccelerationValue(Measurements[Index].RealPeakValue.Value, false), 2);
                        }

                        // CrestFactor is rounded without any conversion call, unlike the
                        // acceleration and velocity values.
                        if (Measurements[Index].CrestFactor.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibAccCrestFactor.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibAccCrestFactor.ToString(), typeof(double));
                            }
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibAccCrestFactor.ToString()] = Math.Round(Measurements[Index].CrestFactor.Value, 2);
                        }

                        // The velocity column is filled from the reading's Speed field through
                        // ConvertVelocityValue, not from MeasuredPrimeValue.
                        if (Measurements[Index].Speed.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibVeloRMS.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibVeloRMS.ToString(), typeof(double));
                            }
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibVeloRMS.ToString()] = Math.Round(MeasurementBusinessLogic.ConvertVelocityValue(Measurements[Index].Speed.Value, false), 2);
                        }

                    }

                    // The row is added even if the reading supplied none of the four values,
                    // leaving only its date.
                    LayerData.Rows.Add(TempRow);
                }
            }
        }

        /// <summary>
        /// Fills the acceleroration dynamic data.
        /// </summary>
        /// <param name="LayerData">The layer data.</param>
        /// <param name="FilterCondition">The filter condition.</param>
        private void FillAcceleroDynamicData(DataTable LayerData, String FilterCondition)
        {
            // Uses the same columns, conversions and null-value handling as FillAcceleroBasicData.
            // Only the source list differs: here it is the dynamic accelerometer readings. A
            // change to the column rules of one method needs the same change in the other, or the
            // two accelerometer groups would chart differently.
            DataRow TempRow;

            // The query depends on _MeasureManager, which GetGraphLayerData creates for the
            // category before choosing this method.
            List<AcceleroDynamicMeasurement> Measurements = _MeasureManager.RetrieveAcceleroDynamicMeasurements(FilterCondition);
            // MeasureDate is always created first, so even an empty result yields a table with
            // this single column.
            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString(), typeof(DateTime));

            for (int Index = 0; Index < Measurements.Count; Index++)
            {
                // If the measure is not to be hided

                if (MeasurementBusinessLogic.MeasureHided(Measurements[Index]) == false)
                {
                    TempRow = LayerData.NewRow();
                    TempRow[StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString()] = Measurements[Index].MeasuredDateTime.ToString("dd/MMM/yyyy HH:mm:ss");

                    // Status readings get StaticTrendNullValue in every accelerometer column,
                    // creating any column that does not yet exist.
                    if ((Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected) || (Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.BackToOperation))
                    {
                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibAccRMS.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibAccRMS.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibAccRMS.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibVeloRMS.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibVeloRMS.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibVeloRMS.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibAccCrestFactor.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibAccCrestFactor.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibAccCrestFactor.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;
                    }
                    else
                    {
                        // For collected readings, RMS and peak acceleration are converted and then
                        // rounded, the crest factor is only rounded, and velocity comes from
                        // Speed.
                        if (Measurements[Index].MeasuredPrimeValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibAccRMS.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibAccRMS.ToString(), typeof(double));
                            }
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibAccRMS.ToString()] = Math.Round(MeasurementBusinessLogic.ConvertAccelerationValue(Measurements[Index].MeasuredPrimeValue.Value, false), 2);
                        }

                        if (Measurements[Index].RealPeakValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString(), typeof(double));
                            }
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString()] = Math.Round(MeasurementBusinessLogic.ConvertAccelerationValue(Measurements[Index].RealPeakValue.Value, false), 2);
                        }

                        if (Measurements[Index].CrestFactor.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibAccCrestFactor.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibAccCrestFactor.ToString(), typeof(double));
                            }
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibAccCrestFactor.ToString()] = Math.Round(Measurements[Index].CrestFactor.Value, 2);
                        }

                        if (Measurements[Index].Speed.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.VibVeloRMS.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.VibVeloRMS.ToString(), typeof(double));
                            }
                            // ConvertVelocityValue is called with false, as in the basic
                            // accelerometer method, and the result is rounded to two decimals.
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.VibVeloRMS.ToString()] = Math.Round(MeasurementBusinessLogic.ConvertVelocityValue(Measurements[Index].Speed.Value, false), 2);
                        }

                    }

                    // One row per visible reading, whether or not any value was written.
                    LayerData.Rows.Add(TempRow);
                }
            }
        }

        /// <summary>
        /// Fills the acoustic basic data.
        /// </summary>
        /// <param name="LayerData">The layer data.</param>
        /// <param name="FilterCondition">The filter condition.</param>
        private void FillAccousticBasicData(DataTable LayerData, String FilterCondition)
        {
            // Acoustic readings reuse the US column names, so the graph treats them like
            // ultrasound values. There is no grease column for acoustic sensors.
            DataRow TempRow;

            // The basic acoustic readings share the BasicMeasurement type with basic ultrasound,
            // but they are fetched through their own retrieve call.
            List<BasicMeasurement> Measurements = _MeasureManager.RetrieveAcousticBasicMeasurements(FilterCondition);
            // MeasureDate is added before the loop and is the first column, even with no readings.
            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString(), typeof(DateTime));

            for (int Index = 0; Index < Measurements.Count; Index++)
            {
                // If the measure is not to be hided

                if (MeasurementBusinessLogic.MeasureHided(Measurements[Index]) == false)
                {

                    // Reaching here means MeasureHided returned false, so the reading gets a row.
                    TempRow = LayerData.NewRow();
                    TempRow[StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString()] = Measurements[Index].MeasuredDateTime.ToString("dd/MMM/yyyy HH:mm:ss");

                    // Not-collected and back-to-operation readings receive StaticTrendNullValue in
                    // USRMS, USMaxRMS, USPeak and USCrestFactor.
                    if ((Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected) || (Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.BackToOperation))
                    {
                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        // Collected acoustic readings never write a peak in this method, so USPeak
                        // only ever holds StaticTrendNullValue. GetGraphLayerData therefore
                        // removes it before returning the table.
                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                    }
                    else
                    {
                        // Collected acoustic readings fill USRMS, USMaxRMS and USCrestFactor only,
                        // each rounded to two decimals with no unit conversion.
                        if (Measurements[Index].MeasuredPrimeValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString(), typeof(double));
                            }
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString()] = Math.Round(Measurements[Index].MeasuredPrimeValue.Value, 2);
                        }

                        if (Measurements[Index].MeasuredPeakValue.HasValue) 
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString(), typeof(double));
                            }
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString()] = Math.Round(Measurements[Index].MeasuredPeakValue.Value, 2);
                        }

                        if (Measurements[Index].CrestFactor.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString(), typeof(double));
                            }
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString()] = Math.Round(Measurements[Index].CrestFactor.Value, 2);
                        }
                    }

                    // The row goes into the table even when the reading carried none of the three
                    // values.
                    LayerData.Rows.Add(TempRow);

                }
            }
        }

        /// <summary>
        /// Fills the accousticration extended data.
        /// </summary>
        /// <param name="LayerData">The layer data.</param>
        /// <param name="FilterCondition">The filter condition.</param>
        private void FillAccousticExtendedData(DataTable LayerData, String FilterCondition)
        {
            // Applies the same rules as FillAccousticBasicData to extended acoustic readings. The
            // same three columns are filled for collected readings, and USPeak only appears
            // through null-value rows, so it is always dropped afterwards.
            DataRow TempRow;

            // Unlike the extended ultrasound call, this retrieve takes only the filter string.
            List<ExtendedMeasurement> Measurements = _MeasureManager.RetrieveAcousticExtendedMeasurements(FilterCondition);
            // MeasureDate comes first in the table, ahead of any value column.
            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString(), typeof(DateTime));

            for (int Index = 0; Index < Measurements.Count; Index++)
            {
                // If the measure is not to be hided

                if (MeasurementBusinessLogic.MeasureHided(Measurements[Index]) == false)
                {

                    TempRow = LayerData.NewRow();
                    TempRow[StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString()] = Measurements[Index].MeasuredDateTime.ToString("dd/MMM/yyyy HH:mm:ss");

                    // Status readings mark all four acoustic columns with StaticTrendNullValue,
                    // creating them as needed.
                    if ((Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected) || (Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.BackToOperation))
                    {
                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USPeak.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                    }
                    else
                    {
                        // For collected readings, each present value is rounded to two decimals
                        // and written; absent values leave DBNull.
                        if (Measurements[Index].MeasuredPrimeValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString(), typeof(double));
                            }
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.USRMS.ToString()] = Math.Round(Measurements[Index].MeasuredPrimeValue.Value, 2);
                        }

                        if (Measurements[Index].MeasuredPeakValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString(), typeof(double));
                            }
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.USMaxRMS.ToString()] = Math.Round(Measurements[Index].MeasuredPeakValue.Value, 2);
                        }


                        if (Measurements[Index].CrestFactor.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString(), typeof(double));
                            }
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.USCrestFactor.ToString()] = Math.Round(Measurements[Index].CrestFactor.Value, 2);
                        }

                    }

                    // Every visible reading yields a row, in the order set by the filter.
                    LayerData.Rows.Add(TempRow);

                }

            }
        }

        /// <summary>
        /// Fills the humidity data.
        /// </summary>
        /// <param name="LayerData">The layer data.</param>
        /// <param name="FilterCondition">The filter condition.</param>
        private void FillHumidityData(DataTable LayerData, String FilterCondition)
        {
            // Produces two columns. HumidityDryTemp comes from MeasuredPrimeValue through
            // ConvertTemperatureValue, and HumidityRel comes from MeasuredRelativeHumidityValue,
            // rounded without conversion.
            DataRow TempRow;

            // Humidity readings are fetched through _MeasureManager with the same filter string as
            // the other groups.
            List<HumidityMeasurement> Measurements = _MeasureManager.RetrieveHumidityMeasurements(FilterCondition);
            // MeasureDate is created before the loop, so it is the first column in every case.
            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString(), typeof(DateTime));

            for (int Index = 0; Index < Measurements.Count; Index++)
            {
                // If the measure is not to be hided
                if (MeasurementBusinessLogic.MeasureHided(Measurements[Index]) == false)
                {
                    // Hidden readings are skipped entirely; each visible one becomes one row.
                    TempRow = LayerData.NewRow();
                    TempRow[StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString()] = Measurements[Index].MeasuredDateTime.ToString("dd/MMM/yyyy HH:mm:ss");

                    // Not-collected and back-to-operation readings put StaticTrendNullValue in
                    // both humidity columns.
                    if ((Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected) ||
                        (Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.BackToOperation))
                    {
                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.HumidityDryTemp.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.HumidityDryTemp.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.HumidityDryTemp.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.HumidityRel.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.HumidityRel.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.HumidityRel.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                    }
                    else
                    {
                        if (Measurements[Index].MeasuredPrimeValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.HumidityDryTemp.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.HumidityDryTemp.ToString(), typeof(double));
                            }
                            // The dry temperature is converted with ConvertTemperatureValue,
                            // passing false, and then rounded, so its two decimals are in the unit
                            // that call returns.
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.HumidityDryTemp.ToString()] = Math.Round(MeasurementBusinessLogic.ConvertTemperatureValue(Measurements[Index].MeasuredPrimeValue.Value, false), 2);
                        }

                        if (Measurements[Index].MeasuredRelativeHumidityValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.HumidityRel.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.HumidityRel.ToString(), typeof(double));
                            }
                            // Relative humidity is only rounded; no conversion call is applied to
                            // it.
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.HumidityRel.ToString()] = Math.Round(Measurements[Index].MeasuredRelativeHumidityValue.Value, 2);
                        }
                    }

                    // The row is added whether or not either value was present.
                    LayerData.Rows.Add(TempRow);
                }
            }
        }

        /// <summary>
        /// Fills the temperature data.
        /// </summary>
        /// <param name="LayerData">The layer data.</param>
        /// <param name="FilterCondition">The filter condition.</param>
        private void FillTempretureData(DataTable LayerData, String FilterCondition)
        {
            // Produces a single TemperatureValue column from each reading's MeasuredPrimeValue,
            // converted with ConvertTemperatureValue and rounded.
            DataRow TempRow;

            // The temperature readings come from the manager for the current category, which
            // GetGraphLayerData sets before calling this method.
            List<TemperatureMeasurement> Measurements = _MeasureManager.RetrieveTemperatureMeasurements(FilterCondition);
            // MeasureDate is added first, so the table has at most two columns: the date and
            // TemperatureValue.
            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString(), typeof(DateTime));

            for (int Index = 0; Index < Measurements.Count; Index++)
            {
                // If the measure is not to be hided
                if (MeasurementBusinessLogic.MeasureHided(Measurements[Index]) == false)
                {
                    TempRow = LayerData.NewRow();
                    TempRow[StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString()] = Measurements[Index].MeasuredDateTime.ToString("dd/MMM/yyyy HH:mm:ss");

                    // A not-collected or back-to-operation reading writes StaticTrendNullValue
                    // into TemperatureValue. If every reading is of that kind, GetGraphLayerData
                    // later removes the column and only MeasureDate remains.
                    if ((Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected) || (Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.BackToOperation))
                    {
                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.TemperatureValue.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.TemperatureValue.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.TemperatureValue.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;
                    }
                    else
                    {
                        if (Measurements[Index].MeasuredPrimeValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.TemperatureValue.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.TemperatureValue.ToString(), typeof(double));
                            }
                            // The value is converted with false, then rounded to two decimals, the
                            // same order the humidity dry temperature uses.
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.TemperatureValue.ToString()] = Math.Round(MeasurementBusinessLogic.ConvertTemperatureValue(Measurements[Index].MeasuredPrimeValue.Value, false), 2);
                        }

                    }

                    // A collected reading with no value still adds a row holding only its date.
                    LayerData.Rows.Add(TempRow);
                }
            }
        }

        /// <summary>
        /// Fills the RPM data.
        /// </summary>
        /// <param name="LayerData">The layer data.</param>
        /// <param name="FilterCondition">The filter condition.</param>
        private void FillRPMData(DataTable LayerData, String FilterCondition)
        {
            // Produces a single RPMValue column from each reading's MeasuredPrimeValue, rounded to
            // two decimals with no unit conversion.
            DataRow TempRow;

            // RPM readings come through the manager for the current category.
            List<RPMMeasurement> Measurements = _MeasureManager.RetrieveRPMMeasurements(FilterCondition);
            // MeasureDate is created first, ahead of RPMValue.
            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString(), typeof(DateTime));

            for (int Index = 0; Index < Measurements.Count; Index++)
            {
                // If the measure is not to be hided
                if (MeasurementBusinessLogic.MeasureHided(Measurements[Index]) == false)
                {

                    TempRow = LayerData.NewRow();
                    TempRow[StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString()] = Measurements[Index].MeasuredDateTime.ToString("dd/MMM/yyyy HH:mm:ss");

                    // Status readings mark RPMValue with StaticTrendNullValue, creating the column
                    // if it is not there yet.
                    if ((Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected) || (Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.BackToOperation))
                    {
                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.RPMValue.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.RPMValue.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.RPMValue.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;
                    }
                    else
                    {
                        if (Measurements[Index].MeasuredPrimeValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.RPMValue.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.RPMValue.ToString(), typeof(double));
                            }
                            // Only rounding is applied to the speed value, so it is charted as
                            // stored.
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.RPMValue.ToString()] = Math.Round(Measurements[Index].MeasuredPrimeValue.Value, 2);
                        }

                    }

                    // One row per visible reading, whether or not it had a value.
                    LayerData.Rows.Add(TempRow);
                }
            }
        }

        /// <summary>
        /// Fills the mass flow basic data.
        /// </summary>
        /// <param name="LayerData">The layer data.</param>
        /// <param name="FilterCondition">The filter condition.</param>
        private void FillMassFlowBasicData(DataTable LayerData, String FilterCondition)
        {
            // Produces a single MFLValue column from each reading's MeasuredPrimeValue, rounded to
            // two decimals with no conversion.
            DataRow TempRow;

            // Mass flow readings are fetched through _MeasureManager with the shared filter
            // string.
            List<MFLMeasurement> Measurements = _MeasureManager.RetrieveMassFlowMeasurements(FilterCondition);
            // MeasureDate leads the table, ahead of MFLValue.
            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString(), typeof(DateTime));

            for (int Index = 0; Index < Measurements.Count; Index++)
            {
                // If the measure is not to be hided
                if (MeasurementBusinessLogic.MeasureHided(Measurements[Index]) == false)
                {
                    TempRow = LayerData.NewRow();
                    TempRow[StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString()] = Measurements[Index].MeasuredDateTime.ToString("dd/MMM/yyyy HH:mm:ss");

                    // Not-collected and back-to-operation readings get StaticTrendNullValue in
                    // MFLValue, creating the column if needed.
                    if ((Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected) || (Measurements[Index].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.BackToOperation))
                    {
                        if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.MFLValue.ToString()) == false)
                        {
                            LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.MFLValue.ToString(), typeof(double));
                        }
                        TempRow[StaticTrendBusinessLogic.LayerDataColumns.MFLValue.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;
                    }
                    else
                    {
                        if (Measurements[Index].MeasuredPrimeValue.HasValue)
                        {
                            if (LayerData.Columns.Contains(StaticTrendBusinessLogic.LayerDataColumns.MFLValue.ToString()) == false)
                            {
                                LayerData.Columns.Add(StaticTrendBusinessLogic.LayerDataColumns.MFLValue.ToString(), typeof(double));
                            }
                            // The value is only rounded, so 3.14159 is stored as 3.14.
                            TempRow[StaticTrendBusinessLogic.LayerDataColumns.MFLValue.ToString()] = Math.Round(Measurements[Index].MeasuredPrimeValue.Value, 2);
                        }
                    }

                    // The row is added even without a value, so the date still appears in the
                    // table.
                    LayerData.Rows.Add(TempRow);

                }
            }
        }

    }
}
