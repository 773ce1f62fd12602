using System;
using System.Collections.Generic;
using System.Drawing;

namespace UltraWave_Suite.Views.Alarm
{
    /// <summary>
    /// One alarm of a category as the alarm grid of the main window shows it, with its absolute
    /// levels, safe band and relative levels as child rows.
    /// </summary>
    public class AlarmHeaderView
    {
        public int? AlarmID { get; set; }
        public int? CategoryID { get; set; }
        public string AlarmName { get; set; } = string.Empty;
        public string TriggerOn { get; set; } = string.Empty;
        public List<AlarmAbsoluteView> AbsoluteLevels { get; set; } = new List<AlarmAbsoluteView>();
        public List<AlarmSafeView> SafeAlarm { get; set; } = new List<AlarmSafeView>();
        public List<AlarmRelativeHeaderView> RelativeAlarm { get; set; } = new List<AlarmRelativeHeaderView>();
        public Image AlarmImage { get; set; }
        public UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger TriggerField { get; set; }

        /// <summary>
        /// The alarm's settings on one line for a report, e.g. "Alert 10, Warning 20, Danger 30;
        /// Safe 0 - 50". Hihi and Hi are the danger and warning limits that applied to the last
        /// reading; they stand in for the absolute levels when the alarm has none.
        /// </summary>
        public string GetReportString(double? Hihi, double? Hi)
        {
            List<string> Parts = new List<string>();

            List<string> Levels = new List<string>();
            for (int i = 0; i < AbsoluteLevels.Count; i++)
            {
                Levels.Add(AbsoluteLevels[i].LevelName + " " + AbsoluteLevels[i].ThValue);
            }
            if (Levels.Count == 0)
            {
                if (Hi.HasValue)
                    Levels.Add(UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Warning.ToString() + " " + Math.Round(Hi.Value, 2).ToString(Base_Classes.BLShared.CurrentCulture));
                if (Hihi.HasValue)
                    Levels.Add(UltraWave_Suite.Alarm.AlarmBusinessLogic.AlarmLevels.Danger.ToString() + " " + Math.Round(Hihi.Value, 2).ToString(Base_Classes.BLShared.CurrentCulture));
            }
            if (Levels.Count > 0)
                Parts.Add(string.Join(", ", Levels.ToArray()));

            for (int i = 0; i < SafeAlarm.Count; i++)
            {
                Parts.Add("Safe " + SafeAlarm[i].SafeRange);
            }

            for (int i = 0; i < RelativeAlarm.Count; i++)
            {
                AlarmRelativeHeaderView Rel = RelativeAlarm[i];
                Parts.Add(string.Format("{0} +{1}/+{2} -{3}/-{4}", Rel.CompareWith, Rel.GrowUpWarningValueStr, Rel.GrowUpDangerValueStr, Rel.GrowDownWarningValueStr, Rel.GrowDownDangerValueStr).Trim());
            }

            return string.Join("; ", Parts.ToArray());
        }
    }
}
