using System;

namespace UltraWave_Suite.Alarm
{
    /// <summary>
    /// The baseline a relative alarm attached to a category compares with, worked out for that
    /// category from the alarm's mode (reference value, previous reading or starting value).
    /// </summary>
    public class RelativeValues
    {
        private int? _AlarmID = null;
        private int? _NodeID = null;
        private double? _RelativeValue = null;

        public int? AlarmID
        {
            get { return _AlarmID; }
            set { _AlarmID = value; }
        }

        public int? NodeID
        {
            get { return _NodeID; }
            set { _NodeID = value; }
        }

        public double? RelativeValue
        {
            get { return _RelativeValue; }
            set { _RelativeValue = value; }
        }
    }
}
