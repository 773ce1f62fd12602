/*
 * Builds a to-do list of measurement categories by walking the active node tree under the current
 * database node, loading each category's interval and sensor, and finding its newest measurement
 * not flagged NotCollected. RetrieveToDoList projects a next due date from that measurement and
 * the category interval, then keeps the category if that date falls in the requested period or, on
 * request, if it is already overdue. Categories with no measurement are listed only for
 * Never_Measured. Each helper opens its own Npgsql connection and runs one query, so one
 * measurement query runs per category and one path query per listed row. GetNbCategories runs its
 * own count over the same tree.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Views.Node;
using System.Globalization;
#endregion

namespace UltraWave_Suite.TimeManagement
{
    /// <summary>
    /// Class for ToDo List Operation
    /// </summary>
    public class ToDoListBusinessLogic
    {
        //Different Periods
        public enum TodoPeriods
        {
            /// <summary>
            /// Each value except Never_Measured selects one case in RetrieveToDoList's switch;
            /// Never_Measured is checked only for categories that have no measurement.
            /// </summary>
            Current_Week = 0,
            Next_Week = 1,
            Current_Month = 2,
            Next_Month = 3,
            Current_Day = 4,
            Missed_Measurement = 5,
            Never_Measured = 6,
        }
        #region Public Methods

        /// <summary>
        /// Function to retrieve ToDo list
        /// </summary>
        /// <param name="CurrentPeriod">current period</param>
        /// <param name="includeMissedMeasurement">include missed measurements</param>
        /// <param name="offset">offset</param>
        /// <param name="limit">limit</param>
        /// <returns>ToDo List</returns>
        public static List<ToDoListView> RetrieveToDoList(TodoPeriods CurrentPeriod, bool includeMissedMeasurement, int? offset, int? limit)
        {
            // The culture supplies both the calendar used for week, month and year arithmetic and
            // the "g" short date-time format of the output strings.
            CultureInfo culture = BLShared.CurrentCulture;

            List<ToDoListView> ReturnToDoList = new List<ToDoListView>();
            List<CategoryDetail> CategoryList;
            // With both values null every category is loaded; otherwise both are expected, because
            // casting a null int? to int throws InvalidOperationException.
            if (!offset.HasValue && !limit.HasValue)
            {
                //retrieve all categories
                CategoryList = GetAllCategories();
            }
            else
            {
                CategoryList = GetCategories((int)offset, (int)limit);
            }

            // Declared outside the loop, but every true value is reset on 126 right after the
            // record is added, so no flag carries over to the next category.
            bool addToResult = false;

            for (int CategotyCount = 0; CategotyCount < CategoryList.Count; CategotyCount++)
            {
                //Get Last Measurement Details                            
                MeasurementBase LastMeasurementDetails = GetBasicDetailsOfLastMeasurement(CategoryList[CategotyCount]);
                // Null means the category has no row in its measurement table other than ones
                // flagged NotCollected.
                if (LastMeasurementDetails != null)
                {
                    DateTime LastMeasuredDateTime = LastMeasurementDetails.MeasuredDateTime;
                    // Example: last measured Monday 10:00 with interval type Day and interval 3
                    // gives Thursday 10:00. An interval type that matches no case gives MinValue,
                    // and such categories are skipped.
                    DateTime NextMeasurementDate = GetNextMeasurementDate(LastMeasuredDateTime, CategoryList[CategotyCount].IntervelType, CategoryList[CategotyCount].CategoryIntervel);
                    if (NextMeasurementDate != DateTime.MinValue)
                    {
                        // A positive value means overdue: due at 08:00 with now at 10:30 gives 150
                        // minutes; a negative value means not yet due.
                        double MissedMeasurementTime = SystemDateTime.Now.Subtract(NextMeasurementDate).TotalMinutes;
                        //Treatment for different periods
                        switch (CurrentPeriod)
                        {
                            case TodoPeriods.Current_Day:
                                // Only the calendar date is compared, so any due time today
                                // qualifies, including one earlier today that is already overdue.
                                if (NextMeasurementDate.Date == SystemDateTime.Now.Date)
                                    addToResult = true;
                                break;
                            case TodoPeriods.Current_Week:
                                // Weeks start on Monday with the FirstDay rule, and the year must
                                // match as well. Because of this, 31 December and 1 January fall
                                // in different weeks even when they share a Monday-start week.
                                if (culture.Calendar.GetWeekOfYear(NextMeasurementDate, CalendarWeekRule.FirstDay, DayOfWeek.Monday) ==
                                    culture.Calendar.GetWeekOfYear(SystemDateTime.Now, CalendarWeekRule.FirstDay, DayOfWeek.Monday) &&
                                    culture.Calendar.GetYear(NextMeasurementDate) == culture.Calendar.GetYear(SystemDateTime.Now))
                                    addToResult = true;
                                break;
                            case TodoPeriods.Next_Week:
                                // The next week is the week containing now plus seven days, and
                                // the year is taken from that same shifted date. This handles a
                                // late-December now whose next week lies in January.
                                if (culture.Calendar.GetWeekOfYear(NextMeasurementDate, CalendarWeekRule.FirstDay, DayOfWeek.Monday) ==
                                    culture.Calendar.GetWeekOfYear(culture.Calendar.AddWeeks(SystemDateTime.Now, 1), CalendarWeekRule.FirstDay, DayOfWeek.Monday) &&
                                    culture.Calendar.GetYear(NextMeasurementDate) == culture.Calendar.GetYear(culture.Calendar.AddWeeks(SystemDateTime.Now, 1)))
                                    addToResult = true;
                                break;
                            case TodoPeriods.Current_Month:
                                // Both the month and the year must match, so the same month in
                                // another year is excluded.
                                if (culture.Calendar.GetMonth(NextMeasurementDate) == culture.Calendar.GetMonth(SystemDateTime.Now) &&
                                    culture.Calendar.GetYear(NextMeasurementDate) == culture.Calendar.GetYear(SystemDateTime.Now))
                                    addToResult = true;
                                break;
                            case TodoPeriods.Next_Month:
                                // Adding one month to a December date moves to January of the next
                                // year, so the year check compares against the shifted date, not
                                // the current one.
                                if (culture.Calendar.GetMonth(NextMeasurementDate) == culture.Calendar.GetMonth(culture.Calendar.AddMonths(SystemDateTime.Now, 1)) &&
                                    culture.Calendar.GetYear(NextMeasurementDate) == culture.Calendar.GetYear(culture.Calendar.AddMonths(SystemDateTime.Now, 1)))
                                    addToResult = true;
                                break;
                            case TodoPeriods.Missed_Measurement:
                                // Any overdue amount counts, even a fraction of a minute.
                                if (MissedMeasurementTime > 0)
                                    addToResult = true;
                                break;
                        }
                        //if Missed Measurements to be included
                        if (!addToResult & includeMissedMeasurement)
                        {
                            // An overdue category is added whatever the period.
                            // MissedMeasurementTime was computed from the real due date before the
                            // reassignment below, so the 24-hour flag on 124 still reflects the
                            // true delay.
                            if (MissedMeasurementTime > 0)
                            {
                                addToResult = true;

                                // The displayed next date becomes today at midnight, not the
                                // original overdue date.
                                NextMeasurementDate = SystemDateTime.Today;
                            }
                        }
                        if (addToResult)
                        {
                            ToDoListView ToDoListRecord = new ToDoListView();
                            ToDoListRecord.CategoryID = CategoryList[CategotyCount].CategoryID;
                            // This runs one extra path query per listed row only; filtered-out
                            // categories cost no path lookup.
                            ToDoListRecord.CategoryPath = GetNodeFullPath(System.Convert.ToInt32(CategoryList[CategotyCount].CategoryID));
                            ToDoListRecord.LastDate = string.Format(culture, "{0:g}", LastMeasuredDateTime);
                            ToDoListRecord.NextDate = string.Format(culture, "{0:g}", NextMeasurementDate);
                            // Example: 150 minutes overdue is listed but not flagged; 1500 minutes
                            // overdue is flagged.
                            ToDoListRecord.MissedMeasurement = MissedMeasurementTime > 1440; //Time > 24 h
                            ReturnToDoList.Add(ToDoListRecord);
                            addToResult = false;
                        }
                    }
                }
                else
                {
                    // Categories without a measurement are listed only for this period;
                    // includeMissedMeasurement has no effect on them.
                    if (CurrentPeriod == TodoPeriods.Never_Measured)
                    {
                        ToDoListView ToDoListRecord = new ToDoListView();
                        ToDoListRecord.CategoryID = CategoryList[CategotyCount].CategoryID;
                        ToDoListRecord.CategoryPath = GetNodeFullPath(System.Convert.ToInt32(CategoryList[CategotyCount].CategoryID));
                        ToDoListRecord.LastDate = "";
                        // With no history, the next date is shown as today and the last date stays
                        // empty.
                        ToDoListRecord.NextDate = string.Format(culture, "{0:g}", SystemDateTime.Today);
                        ToDoListRecord.NeverMeasured = true;
                        ReturnToDoList.Add(ToDoListRecord);
                    }
                }
            }

            return ReturnToDoList;

        }

        /// <summary>
        /// GetNbCategories
        /// </summary>
        /// <returns></returns>
        public static int GetNbCategories()
        {
            // The count starts at 0 and is overwritten from the single row that COUNT(*) returns.
            int NbItems = 0;
            try
            {
                NpgsqlConnection DBConnection = new NpgsqlConnection(DAShared.GetDBConnection().BuildConnectionString(DAShared.CurrentSchema));
                DBConnection.Open();
                NpgsqlCommand DBCommand = DBConnection.CreateCommand();
                // The recursion starts at the current database node and follows child links only
                // through active nodes, so an inactive node hides its whole subtree. The start
                // node itself is taken regardless of its active flag. Only tree nodes whose
                // node_key is 2 are counted.
                DBCommand.CommandText = @"WITH RECURSIVE tree(node_id, node_parentid, node_key) 
                                    AS(
                                            SELECT P.node_id, P.node_parentid, P.node_key FROM tbl_mast_nodes P
                                             WHERE(p.node_id = @database_id)
                                            UNION ALL
                                            SELECT C.node_id, C.node_parentid, C.node_key FROM tree T, tbl_mast_nodes C
                                            WHERE T.node_id = C.node_parentid
                                            AND C.active = true
                                        )
                                    SELECT COUNT(*) FROM tree T WHERE T.node_key=2;";
                // The database id is converted to int before binding, so its value must be
                // numeric.
                DBCommand.Parameters.AddWithValue("database_id", System.Convert.ToInt32(BLShared.CurrentDatabaseID));
                NpgsqlDataReader DBReader = DBCommand.ExecuteReader(CommandBehavior.Default);
                if (DBReader.Read())
                {
                    NbItems = Convert.ToInt32(DBReader[0].ToString());
                }
                DBConnection.Close();
                return NbItems;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Function to get Categories
        /// </summary>
        /// <param name="offset">offset</param>
        /// <param name="limit">limit</param>
        /// <returns>CategoryList</returns>
        static List<CategoryDetail> GetCategories(int offset, int limit)
        {
            // One sensor lookup runs per returned row, inside the read loop.
            SensorBusinessLogic SensorBL = new SensorBusinessLogic();
            List<CategoryDetail> CategoryList = new List<CategoryDetail>();

            try
            {
                NpgsqlConnection DBConnection = new NpgsqlConnection(DAShared.GetDBConnection().BuildConnectionString(DAShared.CurrentSchema));
                DBConnection.Open();

                NpgsqlCommand DBCommand = DBConnection.CreateCommand();
                // This is the same active-tree walk as GetNbCategories, joined to the category
                // detail rows. Ordering by node_id gives OFFSET/LIMIT a stable order, so
                // consecutive pages do not overlap.
                DBCommand.CommandText = @"WITH RECURSIVE tree(node_id, node_name, node_parentid, node_key) 
                                    AS(
                                            SELECT P.node_id, P.node_name, P.node_parentid, P.node_key FROM tbl_mast_nodes P
                                             WHERE(p.node_id = @database_id)
                                            UNION ALL
                                            SELECT C.node_id, C.node_name, C.node_parentid, C.node_key FROM tree T, tbl_mast_nodes C
                                            WHERE T.node_id = C.node_parentid
                                            AND C.active = true
                                        )
                                    SELECT E.node_id, E.cat_intervel, E.intervel_type, E.soft_id, T.node_name
                                    FROM tree T JOIN tbl_mast_categorydetail E on T.node_id = E.node_id ORDER BY node_id ";
                // This is appended after ORDER BY. Example: offset 20 and limit 10 return the 21st
                // to 30th rows in node_id order.
                DBCommand.CommandText += @"OFFSET @offset LIMIT @limit;";
                DBCommand.Parameters.AddWithValue("database_id", System.Convert.ToInt32(BLShared.CurrentDatabaseID));
                DBCommand.Parameters.AddWithValue("offset", offset);
                DBCommand.Parameters.AddWithValue("limit", limit);
                NpgsqlDataReader DBReader = DBCommand.ExecuteReader(CommandBehavior.Default);
                while (DBReader.Read())
                {
                    CategoryDetail CategoryDetailRecord = new CategoryDetail();
                    CategoryDetailRecord.CategoryID = System.Convert.ToInt32(DBReader["node_id"].ToString());

                    // A NULL interval becomes an empty string via ToString, which leaves
                    // CategoryIntervel and IntervelType at their defaults. intervel_type is read
                    // only when an interval is present.
                    if (DBReader["cat_intervel"].ToString() != string.Empty)
                    {
                        CategoryDetailRecord.CategoryIntervel = System.Convert.ToInt32(DBReader["cat_intervel"].ToString());
                        CategoryDetailRecord.IntervelType = (NodeBusinessLogic.CategoryIntervels)System.Convert.ToInt32(DBReader["intervel_type"].ToString());
                    }

                    // The sensor id is passed as its string form, so NULL becomes an empty string.
                    string SensorID = DBReader["soft_id"].ToString();

                    //Retrieve Sensor
                    CategoryDetailRecord.CategorySensor = SensorBL.RetrieveSensor(SensorID);

                    CategoryList.Add(CategoryDetailRecord);
                }
                DBConnection.Close();

                return CategoryList;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Function to get the last measurement of the Category
        /// </summary>
        /// <param name="CategoryDetail">CategoryDetail</param>
        /// <returns>LastMeasurementDetails</returns>
        static MeasurementBase GetBasicDetailsOfLastMeasurement(CategoryDetail CategoryDetail)
        {
            // LastValue is kept separately and attached only after the reader is done, so a NULL
            // prime value stays null instead of failing a numeric conversion.
            MeasurementBase LastMeasurementDetails = null;
            double? LastValue = null;
            string TableName = string.Empty;
            string PrimeValueColumnName = string.Empty;

            //Get Measurement Table Name
            TableName = MeasurementDataAccess.GetTableName(CategoryDetail.CategorySensor.SensorGroupType);

            //Get Sensor details
            PrimeValueColumnName = MeasurementDataAccess.GetPrimeValueColumnName(CategoryDetail.CategorySensor.SensorGroupType);

            try
            {
                NpgsqlConnection DBConnection = new NpgsqlConnection(DAShared.GetDBConnection().BuildConnectionString(DAShared.CurrentSchema));
                DBConnection.Open();
                NpgsqlCommand DBCommand = DBConnection.CreateCommand();
                // Descending date order with LIMIT 1 returns the newest row, and rows flagged
                // NotCollected are excluded.
                DBCommand.CommandText = string.Format(@"SELECT mes_id, node_id, mes_datetime, {0} FROM {1} WHERE node_id = @node_id AND mes_flag <> @mes_flag ORDER BY mes_datetime DESC LIMIT 1;",
                    PrimeValueColumnName, TableName);
                DBCommand.Parameters.AddWithValue("node_id", (object)CategoryDetail.CategoryID ?? DBNull.Value);
                DBCommand.Parameters.AddWithValue("mes_flag", (int)MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected);
                NpgsqlDataReader DBReader = DBCommand.ExecuteReader(CommandBehavior.Default);
                if (DBReader.Read())
                {
                    LastMeasurementDetails = new MeasurementBase();
                    LastMeasurementDetails.MeasurementID = System.Convert.ToInt32(DBReader["mes_id"].ToString());
                    LastMeasurementDetails.CategoryID = System.Convert.ToInt32(DBReader["node_id"].ToString());

                    // An empty string means the prime value is NULL, and LastValue then stays
                    // null.
                    if (DBReader[PrimeValueColumnName].ToString() != string.Empty)
                        LastValue = System.Convert.ToDouble(DBReader[PrimeValueColumnName].ToString());
                    // The timestamp goes through its string form and Convert.ToDateTime, which
                    // parses with the current thread culture.
                    LastMeasurementDetails.MeasuredDateTime = System.Convert.ToDateTime(DBReader["mes_datetime"].ToString());
                }
                DBConnection.Close();
                // The prime value is set only when a row was found; otherwise null is returned and
                // RetrieveToDoList treats the category as never measured.
                if (LastMeasurementDetails != null)
                    LastMeasurementDetails.MeasuredPrimeValue = LastValue;
                return LastMeasurementDetails;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Function to get the full path of the category
        /// </summary>
        /// <param name="node_id">node_id</param>
        /// <returns>node_path</returns>
        static string GetNodeFullPath(int node_id)
        {
            // An unknown node_id returns no row and leaves this empty string.
            string node_path = "";

            try
            {
                NpgsqlConnection DBConnection = new NpgsqlConnection(DAShared.GetDBConnection().BuildConnectionString(DAShared.CurrentSchema));
                DBConnection.Open();

                NpgsqlCommand DBCommand = DBConnection.CreateCommand();
                // The walk goes upward from the node, prepending "/" and the parent's name at each
                // step and incrementing pos. A parent whose node_key is 0 is not joined, so the
                // walk stops below it. The row with the highest pos holds the longest path.
                // Example: C under B under A, where A has node_key 0, gives "/C" and "/B/C", so
                // the result is "/B/C".
                DBCommand.CommandText = @"WITH RECURSIVE tree
                                AS
                                (
		                            SELECT node_id, node_parentid, '/' || node_name AS node_path, 1 as pos FROM tbl_mast_nodes
                                    WHERE node_id = @node_id
                                    UNION ALL
                                    SELECT p.node_id, p.node_parentid, '/' || p.node_name || node_path, pos + 1 FROM tbl_mast_nodes p
                                    INNER JOIN tree t ON (t.node_parentid = p.node_id)
                                    WHERE node_key <> 0
                                )                                                                                            
                                SELECT node_path FROM tree ORDER BY pos desc LIMIT 1;";
                DBCommand.Parameters.AddWithValue("node_id", node_id);

                NpgsqlDataReader DBReader = DBCommand.ExecuteReader(CommandBehavior.Default);
                if (DBReader.Read())
                {
                    node_path = DBReader[0].ToString();
                }
                DBConnection.Close();
                return node_path;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetNextMeasurementDate
        /// </summary>
        /// <param name="CurrentDate">CurrentDate</param>
        /// <param name="IntervalType">IntervalType</param>
        /// <param name="Interval">Interval</param>
        /// <returns></returns>
        public static DateTime GetNextMeasurementDate(DateTime CurrentDate, NodeBusinessLogic.CategoryIntervels IntervalType, int? Interval)
        {
            // The date is computed with the culture calendar, formatted with "g" and then parsed
            // back. As a result, seconds are dropped and the result is at minute precision.
            string TempDate = string.Empty;
            CultureInfo culture = BLShared.CurrentCulture;
            // For the four handled types, a null Interval throws InvalidOperationException when
            // cast to int.
            switch (IntervalType)
            {
                case NodeBusinessLogic.CategoryIntervels.Hour:
                    TempDate = string.Format(culture, "{0:g}", culture.Calendar.AddHours(CurrentDate, (int)Interval));
                    break;
                case NodeBusinessLogic.CategoryIntervels.Day:
                    TempDate = string.Format(culture, "{0:g}", culture.Calendar.AddDays(CurrentDate, (int)Interval));
                    break;
                case NodeBusinessLogic.CategoryIntervels.Week:
                    TempDate = string.Format(culture, "{0:g}", culture.Calendar.AddWeeks(CurrentDate, (int)Interval));
                    break;
                case NodeBusinessLogic.CategoryIntervels.Month:
                    TempDate = string.Format(culture, "{0:g}", culture.Calendar.AddMonths(CurrentDate, (int)Interval));
                    break;
                default:
                    // An empty string fails TryParse below, so an unhandled interval type yields
                    // MinValue.
                    TempDate = string.Empty;
                    break;
            }
            DateTime Next_Date = DateTime.MinValue;
            // AssumeLocal marks the parsed value as local time. A failed parse falls back to
            // MinValue, which callers test for.
            if (!DateTime.TryParse(TempDate, culture, DateTimeStyles.AssumeLocal, out Next_Date))
                Next_Date = DateTime.MinValue;
            return Next_Date;
        }


        /// <summary>
        /// Function to get All Categories
        /// </summary>
        /// <returns>CategoryList</returns>
        static List<CategoryDetail> GetAllCategories()
        {
            // This method runs the same query and row mapping as GetCategories, but without ORDER
            // BY or paging, so the rows come back in no guaranteed order.
            SensorBusinessLogic SensorBL = new SensorBusinessLogic();
            List<CategoryDetail> CategoryList = new List<CategoryDetail>();

            try
            {
                NpgsqlConnection DBConnection = new NpgsqlConnection(DAShared.GetDBConnection().BuildConnectionString(DAShared.CurrentSchema));
                DBConnection.Open();
                NpgsqlCommand DBCommand = DBConnection.CreateCommand();
                DBCommand.CommandText = @"WITH RECURSIVE tree(node_id, node_name, node_parentid, node_key) 
                                    AS(
                                            SELECT P.node_id, P.node_name, P.node_parentid, P.node_key FROM tbl_mast_nodes P
                                             WHERE(p.node_id = @database_id)
                                            UNION ALL
                                            SELECT C.node_id, C.node_name, C.node_parentid, C.node_key FROM tree T, tbl_mast_nodes C
                                            WHERE T.node_id = C.node_parentid
                                            AND C.active = true
                                        )
                                    SELECT E.node_id, E.cat_intervel, E.intervel_type, E.soft_id, T.node_name
                                    FROM tree T JOIN tbl_mast_categorydetail E on T.node_id = E.node_id;";
                DBCommand.Parameters.AddWithValue("database_id", System.Convert.ToInt32(BLShared.CurrentDatabaseID));
                NpgsqlDataReader DBReader = DBCommand.ExecuteReader(CommandBehavior.Default);
                while (DBReader.Read())
                {
                    CategoryDetail CategoryDetailRecord = new CategoryDetail();
                    CategoryDetailRecord.CategoryID = System.Convert.ToInt32(DBReader["node_id"].ToString());

                    // As in GetCategories, a NULL interval leaves the interval fields at their
                    // defaults.
                    if (DBReader["cat_intervel"].ToString() != string.Empty)
                    {
                        CategoryDetailRecord.CategoryIntervel = System.Convert.ToInt32(DBReader["cat_intervel"].ToString());
                        CategoryDetailRecord.IntervelType = (NodeBusinessLogic.CategoryIntervels)System.Convert.ToInt32(DBReader["intervel_type"].ToString());
                    }
                    string SensorID = DBReader["soft_id"].ToString();

                    //Retrieve Sensor
                    CategoryDetailRecord.CategorySensor = SensorBL.RetrieveSensor(SensorID);

                    CategoryList.Add(CategoryDetailRecord);
                }
                DBConnection.Close();
                return CategoryList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
