using System;
using System.Collections.Generic;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.Views.TreeView
{
    /// <summary>
    /// The shown tree's entry for a measurement point: the node and the settings of its
    /// category detail that the tree, lists and graphs read.
    /// </summary>
    public class CategoryView : NodeBaseView
    {
        private List<UltraWave_Suite.Alarm.Alarm> _AttachedAlarms = new List<UltraWave_Suite.Alarm.Alarm>();

        public UltraWave_Suite.Alarm.AlarmLevel AlarmLevel { get; set; }
        public UltraWave_Suite.Lube.LubeAlarmLevel LubeAlarmLevel { get; set; }
        public int? CategoryIntervel { get; set; }
        public NodeBusinessLogic.CategoryIntervels IntervelType { get; set; } = NodeBusinessLogic.CategoryIntervels.None;
        public UltraWave_Suite.Sensor.Sensor CategorySensor { get; set; }
        public bool IsExtended { get; set; }
        public UltraWave_Suite.Grease.Grease Grease { get; set; }
        public UltraWave_Suite.GreaseGun.GreaseGun GreaseGun { get; set; }
        /// <summary>Bearing of a lubrication point.</summary>
        public UltraWave_Suite.Bearing.Bearing Bearing { get; set; }
        /// <summary>Bearing whose fault frequencies the spectrum shows.</summary>
        public UltraWave_Suite.Bearing.Bearing BearingFaultFreq { get; set; }
        public double? BearingRotatingSpeed { get; set; }

        public bool IsLubrication
        {
            get { return CategorySensor != null && CategorySensor.IsLubrication; }
        }

        /// <summary>
        /// A static lubrication point without its bearing.
        /// </summary>
        public bool UnInitializedBearing
        {
            get { return CategorySensor != null && CategorySensor.IsLubeSenseStatic && Bearing == null; }
        }

        /// <summary>
        /// A lubrication point without a grease gun that gives grease.
        /// </summary>
        public bool UnInitializedGreaseGun
        {
            get { return IsLubrication && (GreaseGun == null || !(GreaseGun.AmountOfGreaseHalfStroke > 0)); }
        }

        /// <summary>
        /// A lubrication point without its interval.
        /// </summary>
        public bool UnInitializedInterval
        {
            get { return IsLubrication && !CategoryIntervel.HasValue; }
        }

        public bool UnInitializedLubeData
        {
            get { return UnInitializedBearing || UnInitializedGreaseGun; }
        }

        /// <summary>
        /// The interval in whole days (a month counts 30 days, hours are rounded up to a day);
        /// 0 when no interval is set.
        /// </summary>
        public int IntervalInDays
        {
            get
            {
                if (!CategoryIntervel.HasValue)
                    return 0;
                int n = CategoryIntervel.Value;
                switch (IntervelType)
                {
                    case NodeBusinessLogic.CategoryIntervels.Hour: return Math.Max(1, (n + 23) / 24);
                    case NodeBusinessLogic.CategoryIntervels.Day: return n;
                    case NodeBusinessLogic.CategoryIntervels.Week: return n * 7;
                    case NodeBusinessLogic.CategoryIntervels.Month: return n * 30;
                    default: return 0;
                }
            }
        }

        public List<UltraWave_Suite.Alarm.Alarm> AttachedAlarms
        {
            get { return _AttachedAlarms; }
            set { _AttachedAlarms = value; }
        }
    }
}
