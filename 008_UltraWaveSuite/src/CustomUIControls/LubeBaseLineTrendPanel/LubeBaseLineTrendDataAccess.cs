/*
 * Turns a measurement-limit choice into SQL clause fragments and fills a DataTable with one row
 * per ultrasound measurement of a category. Each row has a MeasureDate column and, when needed,
 * InitialReading and FinalReading columns. Every call to GetGraphLayerData builds two matching
 * fragments: one for measurements, used at once, and one for events, kept in a field for the
 * caller to read later through EventFilterCondition. Reading columns are added only when a row
 * first needs them, so a result may lack either one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UltraWave_Suite.Database;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Event;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.MeasurementParameter;
using UltraWave_Suite.Narration;
using System.Resources;
using UltraWave_Suite.Base_Classes;
using System.Windows.Forms;
using UltraWave_Suite.Lube;
using UltraWave_Suite.CustomUIControls.StaticTrendPanel;

namespace UltraWave_Suite.CustomUIControls.LubeBaseLineTrendPanel
{
    public class LubeBaseLineTrendDataAccess : DataAccess
    {
        #region Public

        public string EventFilterCondition { get => _EventFilterCondition; }

        /// <summary>
        /// The meaning of LimitValue depends on LimitType: a row count, two dates separated by a
        /// comma, or an event id. Any other limit type, including All, gives plain date ordering
        /// with no filter.
        /// </summary>
        public DataTable GetGraphLayerData(SensorBusinessLogic.SensorGroups CategoryType, int CategoryID,
                                             MesParaBusinessLogic.MeasurementLimits LimitType, string LimitValue)
        {
            DataTable LayerData = null;           
            string FilterCondition = string.Empty;
            _EventFilterCondition = string.Empty;
            switch (LimitType)
            {
                case MesParaBusinessLogic.MeasurementLimits.Most_Recent:
                    int RecentCount;
                    // "10" gives " limit 10" on both fragments, newest first. A value that is not
                    // an integer drops the limit and returns every row, newest first.
                    string LimitClause = int.TryParse(LimitValue, out RecentCount) ? " limit " + RecentCount.ToString() : string.Empty;
                    FilterCondition = "order by mes_datetime desc" + LimitClause;
                    _EventFilterCondition = "order by event_date desc" + LimitClause;
                    break;
                case MesParaBusinessLogic.MeasurementLimits.Date_Range:
                    // Splits at the first comma, and each half must match dd/MMM/yyyy HH:mm:ss in
                    // the current culture. A value with no comma makes Substring throw. Only the
                    // calendar day is compared, so both end days are included whole.
                    DateTime dt1 = DateTime.ParseExact(LimitValue.Substring(0, LimitValue.IndexOf(",")), "dd/MMM/yyyy HH:mm:ss", null);
                    DateTime dt2 = DateTime.ParseExact(LimitValue.Substring(LimitValue.IndexOf(",") + 1), "dd/MMM/yyyy HH:mm:ss", null);                 
                    FilterCondition = "and date(mes_datetime) >='" + dt1.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' and date(mes_datetime) <= '" + dt2.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' order by mes_datetime";
                    _EventFilterCondition = "and date(event_date) >='" + dt1.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' and date(event_date) <= '" + dt2.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' order by event_date";
                    break;
                // Measurements are taken strictly after the event's day, while events are taken
                // from that day on. An unknown event id falls back to no filter.
                case MesParaBusinessLogic.MeasurementLimits.From_Event:
                    EventBusinessLogic EventManager1 = new EventBusinessLogic();
                    Event.Event EventPointer = EventManager1.RetrieveEvent(Convert.ToInt32(LimitValue));
                    if (EventPointer != null)
                    {
                        FilterCondition = "and date(mes_datetime) >'" + EventPointer.EventDateTime.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' order by mes_datetime";
                        _EventFilterCondition = "and date(event_date) >='" + EventPointer.EventDateTime.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "' order by event_date";
                    }
                    else {
                        FilterCondition = "order by mes_datetime";
                        _EventFilterCondition = "order by event_date";
                    }
                    break;
                default:
                    FilterCondition ="order by mes_datetime";  
                    _EventFilterCondition = "order by event_date";  
                    break;
            }
            LayerData = new DataTable();
            // A new manager is made for CategoryID on every call, and FillUltrasoundData reads it,
            // so it must be set before the fill.
            _MeasureManager = new MeasurementBusinessLogic(CategoryID);
            FillUltrasoundData(LayerData, FilterCondition);           
            return LayerData;
        }

        #endregion
        #region Private

        

        #endregion

        private MeasurementBusinessLogic _MeasureManager;
        /// <summary>
        /// Basic measurements are read when the BLShared data-folder flag is set; otherwise
        /// extended measurements are read and treated as basic.
        /// </summary>
        private void FillUltrasoundData(DataTable LayerData,string FilterCondition)
        {
            List<BasicMeasurement> UltrasoundDataCollection;
            if (BLShared.IsSDT270XxDataFolder)
            {
                UltrasoundDataCollection = _MeasureManager.RetrieveUltrasoundBasicMeasurements(FilterCondition);
            }
            else
            {
                UltrasoundDataCollection=_MeasureManager.RetrieveUltrasoundExtendedMeasurements(FilterCondition, false).ToList<BasicMeasurement>();            
            }

            //Adding obligatory columns
            LayerData.Columns.Add(LubeBaseLineTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString(), typeof(DateTime));
            for (int i = 0; i < UltrasoundDataCollection.Count; i++)
            {
                DataRow LayerRow = LayerData.NewRow();
                // The date is written as a dd/MMM/yyyy string, so any fraction of a second is lost
                // before the DateTime column stores it.
                LayerRow[LubeBaseLineTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString()] = UltrasoundDataCollection[i].MeasuredDateTime.ToString("dd/MMM/yyyy HH:mm:ss");
                // Measurements that were not collected, or marked back to operation, get both
                // reading columns set to the StaticTrendNullValue marker instead of a value.
                if (UltrasoundDataCollection[i].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected ||
                    UltrasoundDataCollection[i].MeasurementSatus == MeasurementBusinessLogic.MeasurementStatusFlag.BackToOperation)
                {
                    if (!LayerData.Columns.Contains(LubeBaseLineTrendBusinessLogic.LayerDataColumns.InitialReading.ToString()))
                    {
                        LayerData.Columns.Add(LubeBaseLineTrendBusinessLogic.LayerDataColumns.InitialReading.ToString(), typeof(double));
                    }

                    LayerRow[LubeBaseLineTrendBusinessLogic.LayerDataColumns.InitialReading.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                    if (!LayerData.Columns.Contains(LubeBaseLineTrendBusinessLogic.LayerDataColumns.FinalReading.ToString()))
                    {
                        LayerData.Columns.Add(LubeBaseLineTrendBusinessLogic.LayerDataColumns.FinalReading.ToString(), typeof(double));
                    }                
                    LayerRow[LubeBaseLineTrendBusinessLogic.LayerDataColumns.FinalReading.ToString()] = StaticTrendBusinessLogic.StaticTrendNullValue;

                }
                else if (UltrasoundDataCollection[i].MeasuredPrimeValue != null)
                {
                    // GetHashCode on an enum returns its underlying integer, so this compares the
                    // stored status number with initial_reading. Values are rounded to two
                    // decimals, so 3.14159 is stored as 3.14.
                    if (UltrasoundDataCollection[i].LubeAlarmStatus == LubeAlarmBusinessLogic.LubeAlarmStatus.initial_reading.GetHashCode())
                    {
                        if (!LayerData.Columns.Contains(LubeBaseLineTrendBusinessLogic.LayerDataColumns.InitialReading.ToString()))
                        {
                            LayerData.Columns.Add(LubeBaseLineTrendBusinessLogic.LayerDataColumns.InitialReading.ToString(), typeof(double));
                        }
                        LayerRow[LubeBaseLineTrendBusinessLogic.LayerDataColumns.InitialReading.ToString()] = Convert.ToDouble(Math.Round(Convert.ToDouble(UltrasoundDataCollection[i].MeasuredPrimeValue),2));
                    }
                    if (UltrasoundDataCollection[i].LubeAlarmStatus.HasValue &&
                        LubeAlarmBusinessLogic.IsLubeAlarmStatusFinalReading((LubeAlarmBusinessLogic.LubeAlarmStatus)UltrasoundDataCollection[i].LubeAlarmStatus.Value))
                    {
                        if (!LayerData.Columns.Contains(LubeBaseLineTrendBusinessLogic.LayerDataColumns.FinalReading.ToString()))
                        {
                            LayerData.Columns.Add(LubeBaseLineTrendBusinessLogic.LayerDataColumns.FinalReading.ToString(), typeof(double));
                        }
                        LayerRow[LubeBaseLineTrendBusinessLogic.LayerDataColumns.FinalReading.ToString()] = Convert.ToDouble(Math.Round(Convert.ToDouble(UltrasoundDataCollection[i].MeasuredPrimeValue), 2));
                    }
                }
                // Every measurement adds a row, even one with no reading, so these dates still
                // count toward the min/max range the business logic computes.
                LayerData.Rows.Add(LayerRow);
            }
        }

        /// <summary>
        /// Overwritten at the start of every GetGraphLayerData call. It stays empty until the first
        /// call.
        /// </summary>
        private string _EventFilterCondition = string.Empty;
    }
}
