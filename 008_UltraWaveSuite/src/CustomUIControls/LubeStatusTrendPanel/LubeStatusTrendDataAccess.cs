/*
 * Turns the stored measurements and events of one node into a small table of status percentages
 * for the lubrication status chart. GetGraphLayerData converts the chosen measurement limit into a
 * filter and ordering clause, creates the measurement and event managers for the node, and hands
 * the clause to FillUltrasoundData. That method counts measurements per lubrication status and
 * adds the Safety Risk and Defective fitting/line event counts. It then converts every count to a
 * share of the total and writes each share into its own column and row.
 */
using System.Data;
using UltraWave_Suite.Database;
using UltraWave_Suite.Event;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.MeasurementParameter;
using UltraWave_Suite.Sensor;
using System;
using System.Linq;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Lube;

namespace UltraWave_Suite.CustomUIControls.LubeStatusTrendPanel
{
    /// <summary>
    /// Data access for the status chart. The manager fields below are created on each call by
    /// GetGraphLayerData and read by FillUltrasoundData, which depends on them having been set
    /// first.
    /// </summary>
    internal class LubeStatusTrendDataAccess : DataAccess
    {
        private MeasurementBusinessLogic _MeasureManager;
        private EventBusinessLogic _EventManager;


        /// <summary>
		/// Retrieves layer data for the status trend graph.
		/// </summary>
		/// <param name="CategoryType">The device type.</param>
		/// <param name="CategoryID">The category identifier.</param>
		/// <param name="LimitType">The limit type.</param>
		/// <param name="LimitValue">The limit value.</param>
		/// <returns></returns>
		public DataTable GetGraphLayerData(SensorBusinessLogic.SensorGroups CategoryType, int CategoryID,
            MesParaBusinessLogic.MeasurementLimits LimitType, string LimitValue)
        {
            DataTable LayerData = null;
            string OrderFilter = string.Empty;

            // apply limiting filters
            switch (LimitType)
            {
                // Most Recent expects a count, so "10" gives "order by mes_datetime desc limit
                // 10", newest first. Text that is not an integer drops the limit but keeps the
                // newest-first order.
                case MesParaBusinessLogic.MeasurementLimits.Most_Recent:
                    int recentLimit;
                    if (int.TryParse(LimitValue, out recentLimit))
                    {
                        OrderFilter = "order by mes_datetime desc limit " + recentLimit;
                    }
                    else
                    {
                        OrderFilter = "order by mes_datetime desc";
                    }
                    break;
                case MesParaBusinessLogic.MeasurementLimits.Date_Range:
                    // Date Range expects two timestamps separated by a comma, each in the
                    // dd/MMM/yyyy HH:mm:ss form and parsed with the current culture. A value
                    // without a comma, or in another form, throws here.
                    DateTime startDate = DateTime.ParseExact(LimitValue.Substring(0, LimitValue.IndexOf(",")), "dd/MMM/yyyy HH:mm:ss", null);
                    DateTime endDate = DateTime.ParseExact(LimitValue.Substring(LimitValue.IndexOf(",") + 1), "dd/MMM/yyyy HH:mm:ss", null);

                    // Only calendar dates are compared, so both end days are included in full
                    // whatever times were given.
                    OrderFilter = "and date(mes_datetime) >='" + startDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' and date(mes_datetime) <= '" + endDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' order by mes_datetime";
                    break;
                case MesParaBusinessLogic.MeasurementLimits.From_Event:
                    // From Event expects an event id. Only measurements on days strictly after the
                    // event's date are kept, so those from the event's own day are left out. An
                    // unknown id falls back to all measurements in time order, and a non-numeric
                    // id throws.
                    EventBusinessLogic EventManager1 = new EventBusinessLogic();
                    UltraWave_Suite.Event.Event Event = EventManager1.RetrieveEvent(Convert.ToInt32(LimitValue));

                    if (Event != null)
                    {
                        OrderFilter = "and date(mes_datetime) >'" + Event.EventDateTime.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' order by mes_datetime";
                    }
                    else
                    {
                        OrderFilter = "order by mes_datetime";
                    }

                    break;
                // Any other limit, including All, applies no filter and only orders oldest first.
                default:
                    OrderFilter = "order by mes_datetime";
                    break;
            }

            LayerData = new DataTable();
            // These managers are bound to this category and must exist before FillUltrasoundData
            // runs, since it reads both.
            _MeasureManager = new MeasurementBusinessLogic(CategoryID);
            _EventManager = new EventBusinessLogic();

            FillUltrasoundData(LayerData, CategoryID, OrderFilter);
            
            return LayerData;
        }


        /// <summary>
        /// Fills the ultrasound data.
        /// </summary>
        /// <param name="LayerData">The layer data.</param>
        /// <param name="CategoryID">The category identifier.</param>
        /// <param name="FilterCondition">The filter condition.</param>
        private void FillUltrasoundData(DataTable LayerData, int CategoryID, string FilterCondition)
        {
            // check the measurement parameters where mutiple base types are stored * compatibilty issue between firmwares
            System.Collections.Generic.List<BasicMeasurement> measurements = _MeasureManager.RetrieveUltrasoundBasicMeasurements(FilterCondition);
            // The 270 data folder reads basic measurements. Otherwise the extended measurements
            // are read and treated as basic ones, so the same status counting applies to both.
            if (BLShared.IsGARRALIA270XxDataFolder)
            {
                measurements = _MeasureManager.RetrieveUltrasoundBasicMeasurements(FilterCondition);
            }
            else
            {
                measurements = _MeasureManager.RetrieveUltrasoundExtendedMeasurements(FilterCondition, false).ToList<BasicMeasurement>();
            }

            // Each status family is counted over the filtered measurements. Paired status values,
            // such as lubrication_success and lubrication_successf, fall into the same count.
            double optimal = measurements.Where(bm =>
            bm.LubeAlarmStatus == (int)LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_success
            || bm.LubeAlarmStatus == (int)LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_successf).Count();

            double overLubricated = measurements.Where(bm =>
                bm.LubeAlarmStatus == (int)LubeAlarmBusinessLogic.LubeAlarmStatus.overLubricated
                || bm.LubeAlarmStatus == (int)LubeAlarmBusinessLogic.LubeAlarmStatus.overLubricatedf).Count();

            double bearingFailure = measurements.Where(bm =>
                bm.LubeAlarmStatus == (int)LubeAlarmBusinessLogic.LubeAlarmStatus.bearing_failure).Count();

            double shortenInterval = measurements.Where(bm => 
                bm.LubeAlarmStatus == (int)LubeAlarmBusinessLogic.LubeAlarmStatus.shortenInterval).Count();

            double failedLubrication = measurements.Where(bm =>
                bm.LubeAlarmStatus == (int)LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_failure
                || bm.LubeAlarmStatus == (int)LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_failuref).Count();

            double abortedProcess = measurements.Where(bm =>
                bm.LubeAlarmStatus == (int)LubeAlarmBusinessLogic.LubeAlarmStatus.process_aborted).Count();

            // get event counts - HRI is taken out as it is in the measurement list
            double eventSafetyRisk = _EventManager.GetEventCount(CategoryID, "Safety Risk");
            // Event counts are taken for the whole node and are not narrowed by the measurement
            // limit filter, so they stay the same whatever limit is chosen.
            double eventDefective = _EventManager.GetEventCount(CategoryID, "Defective fitting/line");

            // total number of all data including events
            double totalCount = optimal + overLubricated + bearingFailure + shortenInterval + failedLubrication + abortedProcess + eventSafetyRisk + eventDefective;

            // get the percentage
            if (totalCount > 0)
            {
                // Each count becomes a percentage of all measurements plus events. For example, 3
                // successes, 1 over-lubrication and 1 Safety Risk event give a total of 5 and
                // values of 60, 20 and 20. With a total of zero the division is skipped and every
                // value stays 0.
                optimal = (optimal / totalCount * 100);
                overLubricated = (overLubricated / totalCount * 100);
                bearingFailure = (bearingFailure / totalCount * 100);
                shortenInterval = (shortenInterval / totalCount * 100);
                failedLubrication = (failedLubrication / totalCount * 100);
                abortedProcess = (abortedProcess / totalCount * 100);
                eventSafetyRisk = (eventSafetyRisk / totalCount * 100);
                eventDefective = (eventDefective / totalCount * 100);
            }

            // write the marks and percentages onto datatable
            LayerData.Columns.Add(LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_success.ToString(), typeof(double));
            // Each status gets its own column and its own row, with only that column set in the
            // row. Column names are the enum names, which is how the business logic finds them
            // again, and it uses the row index plus one as the X position. So the order here fixes
            // where each status is drawn: success first, then shortened interval, over-lubricated,
            // bearing failure, failed lubrication, aborted process, Safety Risk and defective
            // line.
            DataRow rowSuccess = LayerData.NewRow();
            rowSuccess[LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_success.ToString()] = optimal;
            LayerData.Rows.Add(rowSuccess);

            LayerData.Columns.Add(LubeAlarmBusinessLogic.LubeAlarmStatus.shortenInterval.ToString(), typeof(double));
            rowSuccess = LayerData.NewRow();
            rowSuccess[LubeAlarmBusinessLogic.LubeAlarmStatus.shortenInterval.ToString()] = shortenInterval;
            LayerData.Rows.Add(rowSuccess);

            LayerData.Columns.Add(LubeAlarmBusinessLogic.LubeAlarmStatus.overLubricated.ToString(), typeof(double));
            rowSuccess = LayerData.NewRow();
            rowSuccess[LubeAlarmBusinessLogic.LubeAlarmStatus.overLubricated.ToString()] = overLubricated;
            LayerData.Rows.Add(rowSuccess);

            LayerData.Columns.Add(LubeAlarmBusinessLogic.LubeAlarmStatus.bearing_failure.ToString(), typeof(double));
            rowSuccess = LayerData.NewRow();
            rowSuccess[LubeAlarmBusinessLogic.LubeAlarmStatus.bearing_failure.ToString()] = bearingFailure;
            LayerData.Rows.Add(rowSuccess);

            LayerData.Columns.Add(LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_failure.ToString(), typeof(double));
            rowSuccess = LayerData.NewRow();
            rowSuccess[LubeAlarmBusinessLogic.LubeAlarmStatus.lubrication_failure.ToString()] = failedLubrication;
            LayerData.Rows.Add(rowSuccess);

            LayerData.Columns.Add(LubeAlarmBusinessLogic.LubeAlarmStatus.process_aborted.ToString(), typeof(double));
            rowSuccess = LayerData.NewRow();
            rowSuccess[LubeAlarmBusinessLogic.LubeAlarmStatus.process_aborted.ToString()] = abortedProcess;
            LayerData.Rows.Add(rowSuccess);

            LayerData.Columns.Add(LubeAlarmBusinessLogic.LubeAlarmStatus.safety_risk.ToString(), typeof(double));
            rowSuccess = LayerData.NewRow();
            rowSuccess[LubeAlarmBusinessLogic.LubeAlarmStatus.safety_risk.ToString()] = eventSafetyRisk;
            LayerData.Rows.Add(rowSuccess);

            LayerData.Columns.Add(LubeAlarmBusinessLogic.LubeAlarmStatus.defective_line.ToString(), typeof(double));
            rowSuccess = LayerData.NewRow();
            rowSuccess[LubeAlarmBusinessLogic.LubeAlarmStatus.defective_line.ToString()] = eventDefective;
            LayerData.Rows.Add(rowSuccess);
        }
    }
}
