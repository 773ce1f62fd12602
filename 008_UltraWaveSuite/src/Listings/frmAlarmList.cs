/*
 * Builds the rows of the alarm listing by reading every alarm and turning each one that has an id
 * into an AlarmList row. Each row's child lists (absolute, safe and relative levels, and attached
 * nodes) carry the alarm's id as HeaderID, so each child can be linked back to its parent row. The
 * base form binds the returned list to its grid and hands the same list to the report.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.Listings
{
    /// <summary>
    /// Alarm list report: each alarm of the data folder with its sensor and the points it is
    /// attached to.
    /// </summary>
    public class frmAlarmList : ListingForm
    {
        public frmAlarmList() : base("Alarm list") { }

        protected override IList RetrieveRows()
        {
            AlarmBusinessLogic alarmManager = new AlarmBusinessLogic();
            NodeBusinessLogic nodeManager = new NodeBusinessLogic();
            List<AlarmList> rows = new List<AlarmList>();
            foreach (Alarm.Alarm alarm in AlarmBusinessLogic.RetrieveAlarms())
            {
                // An alarm without an id has nothing to put in HeaderID and no key for the
                // attached-node lookup, so it is left out of the listing.
                if (!alarm.AlarmID.HasValue)
                    continue;
                AlarmList row = new AlarmList
                {
                    HeaderID = alarm.AlarmID.Value.ToString(),
                    AlarmName = alarm.AlarmName,
                    SensorName = alarm.AlarmSensor != null ? alarm.AlarmSensor.SensorName : string.Empty,
                    CompareWith = alarm.TriggerField.ToString(),
                };
                // the levels of each mode the alarm has
                if (alarm.AbsoluteModeAlarm != null)
                    row.AbsoluteLevels = alarm.AbsoluteModeAlarm.AbsoluteLevels
                        .Select(l => new AlarmLevels { HeaderID = row.HeaderID, AlarmLevel = l.AbsoluteAlarmLevel?.LevelName, AlarmColor = l.AbsoluteAlarmLevel?.LevelColor?.ColorName, ValueRange = Convert.ToString(l.ThresholdValue), ValidOn = l.ValidOn.ToString() })
                        .ToList();
                // Safe mode gives a single level whose range is "lower - upper"; limits 2 and 8
                // give "2 - 8".
                if (alarm.SafeModeAlarm != null)
                    row.SafeLevels.Add(new AlarmLevels { HeaderID = row.HeaderID, ValueRange = alarm.SafeModeAlarm.LowerLimit + " - " + alarm.SafeModeAlarm.UpperLimit });
                // Each relative level's range is "warning / danger", so differences 3 and 6 give
                // "3 / 6", and every level carries the alarm's relative mode.
                if (alarm.RelativeModeAlarm != null)
                    row.RelativeLevels = alarm.RelativeModeAlarm.RelativeLevels
                        .Select(l => new AlarmLevels { HeaderID = row.HeaderID, AlarmLevel = l.LevelType.ToString(), ValueRange = l.WarningDifference + " / " + l.DangerDifference, RelativeMode = alarm.RelativeModeAlarm.Mode.ToString() })
                        .ToList();
                // Attached nodes without an id are dropped. NodeName gets the node's full path and
                // CategoryName the node's own name.
                row.AttachedNodes = alarmManager.RetrieveAttachedNodes(alarm.AlarmID.Value)
                    .Where(n => n.NodeID.HasValue)
                    .Select(n => new AttachedNodes { HeaderID = row.HeaderID, NodeID = n.NodeID.Value, NodeName = nodeManager.RetrieveNodeFullPath(n.NodeID.Value, false), CategoryName = n.NodeName })
                    .ToList();
                rows.Add(row);
            }
            return rows;
        }
    }
}
