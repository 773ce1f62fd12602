/*
 * Builds a to-do list of category nodes whose next measurement falls in a requested period.
 * RetrieveToDoList loads the category nodes under the current database root with their intervals.
 * For each one it fetches the newest measurement and adds the category interval to that
 * measurement's time to get the due date. It then tests the due date against the period, and
 * overdue categories can be added whatever the period. Each helper opens its own Npgsql connection
 * per call, so one list costs a category query, one last-measurement query per category and one
 * path query per listed item.
 */
using System;
using System.Collections.Generic;
using UltraWave_Suite.Node;
using Npgsql;
using UltraWave_Suite.Database;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Views.Node;
using System.IO.Ports;
using System.Globalization;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Sensor;


namespace UltraWave_Suite.Node
{
    public class ToDoListBusinessLogic
    {
        #region Public Enum
        /// <summary>
        /// The four calendar periods and Current_Day compare the due date with a date range.
        /// Missed_Measurement selects due dates already past, and Never_Measured selects categories
        /// that have no measurement row.
        /// </summary>
        public enum TodoPeriods
        {
            Current_Week,
            Next_Week,
            Current_Month,
            Next_Month,
            Current_Day,
            Missed_Measurement,
            Never_Measured
        }

        #endregion
        #region public methods

        /// <summary>
        /// When includeMissedMeasurement is true, any overdue category is added whatever the
        /// period. Each added item's MissedMeasurement flag is set whenever its due time has
        /// passed, even if the period test alone selected it.
        /// </summary>
        public static List<ToDoListView> RetrieveToDoList(TodoPeriods CurrentPeriod, bool includeMissedMeasurement)
        {
            CultureInfo culture = BLShared.CurrentCulture;
            // durationForMissedMes is the number of minutes from the due date to now, positive
            // once the category is overdue.
            double durationForMissedMes = 0, durationBetweenMess = 0;
            // addToList is reset to false after each add, so the next category starts unselected.
            bool addToList = false;

            //REtrieve categories data
            List<ToDoListView> lstToDo = new List<ToDoListView>();
            List<CategoryDetail> lstCategories = GetAllCategories();

            for (int i = 0; i < lstCategories.Count; i++)
            {
                //Retrieve last measurement datetime and categorie id
                MeasurementBase lastMeasurementBase = GetBasicDetailsOfLastMeasurement(lstCategories[i]);
                // The result is null when the category has no measurement rows; only
                // Never_Measured lists such categories.
                if (lastMeasurementBase != null)
                {
                    DateTime nextMeasurementDate = GetNextMeasurementDate(lastMeasurementBase.MeasuredDateTime, lstCategories[i].IntervelType, lstCategories[i].CategoryIntervel);
                    // MinValue means the interval type was not one of the four handled types. Such
                    // categories are skipped entirely, even when they would count as missed.
                    if (nextMeasurementDate != DateTime.MinValue)
                    {
                        // For example, a due time of 10:00 at 10:30 now gives 30, so the category
                        // is overdue; a due time tomorrow gives a negative value.
                        durationForMissedMes = DateTime.Now.Subtract(nextMeasurementDate).TotalMinutes;
                        switch (CurrentPeriod)
                        {
                            case TodoPeriods.Current_Day:
                                // Only the dates are compared, so a due time earlier today is
                                // listed too, and because it is past it is also flagged as missed.
                                if (nextMeasurementDate.Date == DateTime.Now.Date)
                                    addToList = true;
                                break;
                            case TodoPeriods.Current_Week:
                                // Week numbers start on Monday and are counted from 1 January.
                                // Both the week number and the year must match.
                                if (culture.Calendar.GetWeekOfYear(nextMeasurementDate, CalendarWeekRule.FirstDay, DayOfWeek.Monday) ==
                                    culture.Calendar.GetWeekOfYear(DateTime.Now, CalendarWeekRule.FirstDay, DayOfWeek.Monday) &&
                                    culture.Calendar.GetYear(nextMeasurementDate) == culture.Calendar.GetYear(DateTime.Now))
                                    addToList = true;
                                break;
                            case TodoPeriods.Next_Week:
                                // The week number and year are taken from the date one week
                                // ahead, so the turn of the year is handled.
                                if (culture.Calendar.GetWeekOfYear(nextMeasurementDate, CalendarWeekRule.FirstDay, DayOfWeek.Monday) ==
                                    culture.Calendar.GetWeekOfYear(culture.Calendar.AddWeeks(DateTime.Now, 1), CalendarWeekRule.FirstDay, DayOfWeek.Monday) &&
                                    culture.Calendar.GetYear(nextMeasurementDate) == culture.Calendar.GetYear(culture.Calendar.AddWeeks(DateTime.Now, 1)))
                                    addToList = true;
                                break;
                            case TodoPeriods.Current_Month:
                                // Both the month and the year must match.
                                if (culture.Calendar.GetMonth(nextMeasurementDate) == culture.Calendar.GetMonth(DateTime.Now) &&
                                    culture.Calendar.GetYear(nextMeasurementDate) == culture.Calendar.GetYear(DateTime.Now))
                                    addToList = true;
                                break;
                            case TodoPeriods.Next_Month:
                                // The month and year are taken from the date one month ahead, so
                                // in December this matches January of the following year.
                                if (culture.Calendar.GetMonth(nextMeasurementDate) == culture.Calendar.GetMonth(culture.Calendar.AddMonths(DateTime.Now, 1)) &&
                                    culture.Calendar.GetYear(nextMeasurementDate) == culture.Calendar.GetYear(culture.Calendar.AddMonths(DateTime.Now, 1)))
                                    addToList = true;
                                break;
                            case TodoPeriods.Missed_Measurement:
                                // This is the same value as durationForMissedMes; any due time in
                                // the past, even by a fraction of a minute, qualifies.
                                durationBetweenMess = DateTime.Now.Subtract(nextMeasurementDate).TotalMinutes;
                                if (durationBetweenMess > 0)
                                    addToList = true;
                                break;
                        }
                        // This is ORed onto the period test. Under Never_Measured, a measured but
                        // overdue category is still added here.
                        if (includeMissedMeasurement && durationForMissedMes > 0)
                            addToList = true;

                        if (addToList)
                        {
                            ToDoListView item = new ToDoListView();
                            item.CategoryID = lstCategories[i].CategoryID;
                            item.CategoryPath = GetNodeFullPath(Convert.ToInt32(lstCategories[i].CategoryID));
                            // The dates are stored as culture-formatted "g" strings (short date
                            // plus short time), not as DateTime values.
                            item.LastDate = string.Format(culture, "{0:g}", lastMeasurementBase.MeasuredDateTime);
                            item.NextDate = string.Format(culture, "{0:g}", nextMeasurementDate);
                            item.MissedMeasurement = (durationForMissedMes > 0);
                            lstToDo.Add(item);
                            addToList = false;
                        }
                    }
                }
                else 
                {
                    // Categories with no measurements are listed only for this period, regardless
                    // of includeMissedMeasurement.
                    if (CurrentPeriod == TodoPeriods.Never_Measured)
                    {
                        ToDoListView item = new ToDoListView();
                        item.CategoryID = lstCategories[i].CategoryID;
                        item.CategoryPath = GetNodeFullPath(Convert.ToInt32(lstCategories[i].CategoryID));
                        // There are no dates to show, and MissedMeasurement is left at its
                        // default.
                        item.LastDate = "" ;
                        item.NextDate = "" ;
                        item.NeverMeasured = true ;                    
                        lstToDo.Add(item);                      
                    }
                }
            }
            return lstToDo;
        }
        #endregion

        #region private methods

        //Retrieve assigned sensor to a category node only
        private static List<CategoryDetail> GetAllCategories()
        {
            // The recursive query starts at the node whose id is BLShared.CurrentDatabaseID and
            // descends through active children; the start node itself is not checked for active.
            // The join keeps only nodes that have a category detail row.
            SensorBusinessLogic sensorBusinessLogic = new SensorBusinessLogic();
            List<CategoryDetail> lstCategory = new List<CategoryDetail>();

            try
            {
                string DBConnection = DAShared.GetDBConnection().BuildConnectionString(DAShared.CurrentSchema);
                NpgsqlConnection npgConn = new NpgsqlConnection(DBConnection);
                npgConn.Open();


                NpgsqlCommand npgCommand = npgConn.CreateCommand();
                npgCommand.CommandText = "WITH RECURSIVE tree(node_id, node_name, node_parentid, node_key) " +
                                        "AS( " +
                                                "SELECT P.node_id, P.node_name, P.node_parentid, P.node_key FROM tbl_mast_nodes P " +
                                                 "WHERE(p.node_id = " + Convert.ToInt32(BLShared.CurrentDatabaseID) + ") " +
                                                "UNION ALL " +
                                                "SELECT C.node_id, C.node_name, C.node_parentid, C.node_key FROM tree T, tbl_mast_nodes C " +
                                                "WHERE T.node_id = C.node_parentid " +
                                                "AND C.active = true " +
                                            ") " +
                                        "SELECT E.node_id, E.cat_intervel, E.intervel_type, E.soft_id, T.node_name " +
                                        "FROM tree T JOIN tbl_mast_categorydetail E on T.node_id = E.node_id;";
                NpgsqlDataReader npgReader = npgCommand.ExecuteReader();
                while (npgReader.Read())
                {
                    CategoryDetail categoryDetail = new CategoryDetail();
                    categoryDetail.CategoryID = Convert.ToInt32(npgReader["node_id"].ToString());
                    // When cat_intervel is empty, both CategoryIntervel and IntervelType keep
                    // their defaults, because intervel_type is read only when an interval is
                    // present.
                    if (npgReader["cat_intervel"].ToString() != string.Empty)
                    {
                        categoryDetail.CategoryIntervel = Convert.ToInt32(npgReader["cat_intervel"].ToString());
                        categoryDetail.IntervelType = (NodeBusinessLogic.CategoryIntervels)Convert.ToInt32(npgReader["intervel_type"].ToString());
                    }
                    string sensorID = npgReader["soft_id"].ToString();
                    // The sensor is looked up separately for each row from its soft_id.
                    categoryDetail.CategorySensor = sensorBusinessLogic.RetrieveSensor(sensorID);
                    lstCategory.Add(categoryDetail);
                }
                npgConn.Close();
                return lstCategory;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// The table and value column depend on the sensor group type, so CategorySensor must be
        /// non-null. Rows are ordered newest first and limited to one, so the result is the latest
        /// measurement, or null if the category has none.
        /// </summary>
        private static MeasurementBase GetBasicDetailsOfLastMeasurement(CategoryDetail CategoryDetail)
        {
            MeasurementBase measurement = null;
            double? db_primeValue = null;
            string tableName = string.Empty;
            string primeValColumn = string.Empty;

            tableName = MeasurementDataAccess.GetTableName(CategoryDetail.CategorySensor.SensorGroupType);
            primeValColumn = MeasurementDataAccess.GetPrimeValueColumnName(CategoryDetail.CategorySensor.SensorGroupType);

            try
            {
                string DBConnection = DAShared.GetDBConnection().BuildConnectionString(DAShared.CurrentSchema);
                NpgsqlConnection npgConn = new NpgsqlConnection(DBConnection);
                npgConn.Open();

                NpgsqlCommand npgCommand = npgConn.CreateCommand();
                npgCommand.CommandText = string.Format("SELECT mes_id, node_id, mes_datetime, {0} FROM {1} WHERE node_id = {2} "
                                                    + "ORDER BY mes_datetime DESC LIMIT 1;",
                                                    primeValColumn, tableName, CategoryDetail.CategoryID);

                NpgsqlDataReader npgReader = npgCommand.ExecuteReader();

                if (npgReader.Read())
                {
                    measurement = new MeasurementBase();
                    measurement.MeasurementID = Convert.ToInt32(npgReader["mes_id"].ToString());
                    measurement.CategoryID = Convert.ToInt32(npgReader["node_id"].ToString());
                    // An empty prime value leaves MeasuredPrimeValue null rather than zero.
                    if (npgReader[primeValColumn].ToString() != string.Empty)
                        db_primeValue = Convert.ToDouble(npgReader[primeValColumn].ToString());
                    measurement.MeasuredDateTime = Convert.ToDateTime(npgReader["mes_datetime"].ToString());
                }
                npgConn.Close();

                if (measurement != null) { measurement.MeasuredPrimeValue = db_primeValue; }
                return measurement;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// The query walks upward from the node, prefixing "/name" at each step, and stops before
        /// any parent whose node_key is 0. For example, C under B under A, where A has key 0,
        /// yields "/C" at pos 1 and "/B/C" at pos 2; the highest pos wins, giving "/B/C". An
        /// unknown id returns an empty string.
        /// </summary>
        private static string GetNodeFullPath(int node_id)
        {
            string fullpath = "";
            try
            {
                string DBConnection = DAShared.GetDBConnection().BuildConnectionString(DAShared.CurrentSchema);
                NpgsqlConnection npgConn = new NpgsqlConnection(DBConnection);
                npgConn.Open();

                NpgsqlCommand npgCommand = npgConn.CreateCommand();
                npgCommand.CommandText = @"WITH RECURSIVE tree
                                AS
                                (
		                            SELECT node_id, node_parentid, '/' || node_name AS node_path, 1 as pos FROM tbl_mast_nodes
                                    WHERE node_id = " + node_id + @"
                                    UNION ALL
                                    SELECT p.node_id, p.node_parentid, '/' || p.node_name || node_path, pos + 1 FROM tbl_mast_nodes p
                                    INNER JOIN tree t ON (t.node_parentid = p.node_id)
                                    WHERE node_key <> 0
                                )                                                                                            
                                SELECT node_path FROM tree ORDER BY pos desc LIMIT 1;";

                NpgsqlDataReader npgReader = npgCommand.ExecuteReader();

                if (npgReader.Read())
                {
                    fullpath = npgReader[0].ToString();
                }
                npgConn.Close();
                return fullpath;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// The interval is added with the culture's calendar; Interval must have a value for the
        /// four handled types. The result is formatted with "g" and parsed back, so seconds are
        /// dropped: 10:15:42 plus one hour gives 11:15. AddMonths clamps the day, so 31 January
        /// plus one month gives the last day of February.
        /// </summary>
        public static DateTime GetNextMeasurementDate(DateTime CurrentDate, NodeBusinessLogic.CategoryIntervels IntervalType, int? Interval)
        {
            string nextMeasurement = string.Empty;
            CultureInfo culture = BLShared.CurrentCulture;

            switch (IntervalType)
            {
                case NodeBusinessLogic.CategoryIntervels.Hour:
                    nextMeasurement = string.Format(culture, "{0:g}", culture.Calendar.AddHours(CurrentDate, Interval.Value));
                    break;
                case NodeBusinessLogic.CategoryIntervels.Day:
                    nextMeasurement = string.Format(culture, "{0:g}", culture.Calendar.AddDays(CurrentDate, Interval.Value));
                    break;
                case NodeBusinessLogic.CategoryIntervels.Week:
                    nextMeasurement = string.Format(culture, "{0:g}", culture.Calendar.AddWeeks(CurrentDate, Interval.Value));
                    break;
                case NodeBusinessLogic.CategoryIntervels.Month:
                    nextMeasurement = string.Format(culture, "{0:g}", culture.Calendar.AddMonths(CurrentDate, Interval.Value));
                    break;
                default:
                    nextMeasurement = string.Empty;
                    break;
            }
            DateTime mesureDate = DateTime.MinValue;
            // The parse uses the same culture as the format. The empty string from an unhandled
            // type fails to parse and yields MinValue, which the caller treats as having no due
            // date.
            if (!DateTime.TryParse(nextMeasurement, culture, DateTimeStyles.AssumeLocal, out mesureDate))
                mesureDate = DateTime.MinValue;
            return mesureDate;
        }

        #endregion
    }
}
