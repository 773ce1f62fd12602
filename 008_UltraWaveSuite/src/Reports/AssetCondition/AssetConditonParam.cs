using System.Collections.Generic;
using System.Drawing;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Lube;
using UltraWave_Suite.SystemImage;

namespace UltraWave_Suite.Reports.AssetCondition
{
    /// <summary>
    /// One node of the asset condition report: where it sits in the tree, its alarm states, its
    /// picture and the report texts the user writes for it. A measurement point carries its
    /// categories in MeasSettingsChilds.
    /// </summary>
    public class AssetConditonParam
    {
        public enum AssetType
        {
            Database = 0,
            Asset = 1,
            MeasurentPoint = 2,
            MeasurementSettings = 3
        }

        public int? NodeID { get; set; }
        public int? ParentID { get; set; }
        public string NodeName { get; set; } = string.Empty;
        public string NodePath { get; set; } = string.Empty;
        public string NodeNameLabel { get; set; } = string.Empty;
        public AssetType? NodeType { get; set; }
        public bool IsRoot { get; set; }
        public bool Selected { get; set; }
        /// <summary>Set when a text changed and is not saved yet.</summary>
        public bool Modified { get; set; }

        public AlarmLevel AlarmStatus { get; set; }
        public LubeAlarmLevel LubeAlarmStatus { get; set; }

        /// <summary>The picture of the node: the one saved for the report, else its navigation image.</summary>
        public SysImage NodeImage { get; set; }
        /// <summary>True while NodeImage is the navigation image rather than a picture the user chose.</summary>
        public bool InternalNodeImage { get; set; } = true;

        public string Description { get; set; } = string.Empty;
        public string Condition { get; set; } = string.Empty;
        public string Criticality { get; set; } = string.Empty;
        public string Situation { get; set; } = string.Empty;
        public string Comments { get; set; } = string.Empty;
        public string Recommendation { get; set; } = string.Empty;

        public List<MeasConditionParam> MeasSettingsChilds { get; } = new List<MeasConditionParam>();

        public Color GetAlarmColor()
        {
            if (AlarmStatus != null && AlarmStatus.LevelColor != null)
                return AlarmStatus.LevelColor.LevelColor;
            return SystemColors.Control;
        }

        public Color GetLubeAlarmColor()
        {
            if (LubeAlarmStatus != null && LubeAlarmStatus.LevelColor != null)
                return LubeAlarmStatus.LevelColor.LevelColor;
            return SystemColors.Control;
        }

        /// <summary>
        /// The worst alarm level of the node and of its measurement settings (the highest level
        /// id), or null when none is set; levelName gets its name.
        /// </summary>
        public int? BuildAlarmStatus(out string levelName)
        {
            AlarmLevel worst = AlarmStatus != null && AlarmStatus.LevelID != null ? AlarmStatus : null;
            foreach (MeasConditionParam child in MeasSettingsChilds)
            {
                if (child.AlarmStatus != null && child.AlarmStatus.LevelID != null &&
                    (worst == null || child.AlarmStatus.LevelID > worst.LevelID))
                {
                    worst = child.AlarmStatus;
                }
            }
            levelName = worst != null ? worst.LevelName : null;
            return worst != null ? worst.LevelID : null;
        }
    }

    /// <summary>One category (measurement setting) of a measurement point in the asset condition report.</summary>
    public class MeasConditionParam
    {
        public int? NodeID { get; set; }
        public int? ParentID { get; set; }
        public string NodeName { get; set; } = string.Empty;
        public string NodePath { get; set; } = string.Empty;
        public AlarmLevel AlarmStatus { get; set; }
        public LubeAlarmLevel LubeAlarmStatus { get; set; }
        public bool IsLubrication { get; set; }
        /// <summary>Dynamic (wave) configuration of the sensor, in SDT270 data folders.</summary>
        public bool ConfigDy { get; set; }
        /// <summary>Static configuration of the sensor, in SDT270 data folders.</summary>
        public bool ConfigSt { get; set; }
    }
}
