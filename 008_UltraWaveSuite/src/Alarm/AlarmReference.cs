using System;

namespace UltraWave_Suite.Alarm
{
    /// <summary>
    /// A reading marked as reference, as a relative alarm compares with it: the reference row,
    /// the reading and its node, and the reading's value on the alarm's trigger field.
    /// </summary>
    public class AlarmReference
    {
        private int? _ReferenceID = null;
        private int? _MeasurementID = null;
        private int? _NodeID = null;
        private double? _ReferenceValue = null;

        public int? ReferenceID
        {
            get { return _ReferenceID; }
            set { _ReferenceID = value; }
        }

        public int? MeasurementID
        {
            get { return _MeasurementID; }
            set { _MeasurementID = value; }
        }

        public int? NodeID
        {
            get { return _NodeID; }
            set { _NodeID = value; }
        }

        public double? ReferenceValue
        {
            get { return _ReferenceValue; }
            set { _ReferenceValue = value; }
        }
    }
}
