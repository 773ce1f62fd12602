using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.Database
{
    /// <summary>
    /// The alarms of the measurement points as every data access class loads them with its
    /// nodes: the attached alarms and the level they give the last reading.
    /// </summary>
    public partial class DataAccess
    {
        public List<Alarm.Alarm> GetAttachedAlarms(int CategoryID)
        {
            return GetAttachedAlarms(new string[] { CategoryID.ToString() });
        }

        public List<Alarm.Alarm> GetAttachedAlarms(int CategoryID, bool WithAlarmLevel)
        {
            return new AlarmDataAccess().GetAttachedAlarms(new string[] { CategoryID.ToString() }, WithAlarmLevel);
        }

        public List<Alarm.Alarm> GetAttachedAlarms(string[] CategoryIDs)
        {
            return new AlarmDataAccess().GetAttachedAlarms(CategoryIDs, true);
        }

        /// <summary>
        /// The alarms attached to the point, found in the attachments read beforehand for the
        /// whole tree; taken from the alarm cache when it holds them.
        /// </summary>
        public List<Alarm.Alarm> GetAttachedAlarms(List<AlarmInNode> AllAlarmHeaderIdInNode, int CategoryID)
        {
            List<Alarm.Alarm> alarms = new List<Alarm.Alarm>();
            List<string> missing = new List<string>();
            foreach (AlarmInNode link in AllAlarmHeaderIdInNode)
            {
                if (link.NodeID != CategoryID)
                    continue;
                Alarm.Alarm alarm = AlarmBusinessLogic.FindAlarm(link.AlarmID);
                if (alarm != null)
                    alarms.Add(alarm);
                else
                    missing.Add(link.AlarmID.ToString());
            }
            if (missing.Count > 0)
                alarms.AddRange(new AlarmDataAccess().GetAlarms(missing.ToArray(), true));
            return alarms;
        }

        /// <summary>The level the point's attached alarms give its last collected reading.</summary>
        public AlarmLevel GetAlarmLevel(MeasurementNode Node)
        {
            return new AlarmDataAccess().GetNodeAlarmLevel(Node);
        }

        /// <summary>
        /// As GetAlarmLevel(Node), on readings read beforehand for the whole tree: ColumnIndexes
        /// gives the position of each column (node_id, mes_datetime, mes_rms…) in the rows.
        /// </summary>
        public AlarmLevel GetAlarmLevel(MeasurementNode Node, List<DataRow> Readings, Hashtable ColumnIndexes)
        {
            if (Readings == null || ColumnIndexes == null)
                return GetAlarmLevel(Node);

            DataTable table = new DataTable();
            List<string> columns = new List<string>();
            foreach (DictionaryEntry entry in ColumnIndexes)
            {
                string column = entry.Key.ToString();
                if (column == "node_id" || column.StartsWith("mes_"))
                {
                    columns.Add(column);
                    table.Columns.Add(column, typeof(object));
                }
            }

            DataRow latest = null;
            DateTime latestDate = DateTime.MinValue;
            int nodeIndex = Convert.ToInt32(ColumnIndexes["node_id"]);
            int dateIndex = Convert.ToInt32(ColumnIndexes["mes_datetime"]);
            foreach (DataRow reading in Readings)
            {
                if (reading[nodeIndex] == DBNull.Value || Convert.ToInt32(reading[nodeIndex]) != Node.NodeID)
                    continue;
                DateTime date = reading[dateIndex] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(reading[dateIndex]);
                if (latest == null || date > latestDate)
                {
                    latest = reading;
                    latestDate = date;
                }
            }
            if (latest == null)
                return null;

            DataRow row = table.NewRow();
            foreach (string column in columns)
                row[column] = latest[Convert.ToInt32(ColumnIndexes[column])];
            table.Rows.Add(row);
            return new AlarmDataAccess().GetNodeAlarmLevel(Node, row);
        }
    }
}
