using System;

namespace UltraWave_Suite.Alarm
{
    /// <summary>
    /// The part of an alarm the alarm list shows: its ID, name, trigger field and sensor.
    /// </summary>
    public class AlarmBase
    {
        private int? _AlarmID = null;
        private string _AlarmName = string.Empty;
        private AlarmBusinessLogic.FieldsOnTrigger _TriggerField = AlarmBusinessLogic.FieldsOnTrigger.USRMS;
        private Sensor.Sensor _AlarmSensor = null;

        public int? AlarmID
        {
            get { return _AlarmID; }
            set { _AlarmID = value; }
        }

        /// <summary>
        /// The name followed by the thresholds of each mode the alarm has.
        /// </summary>
        public virtual string AlarmDisplayName
        {
            get { return _AlarmName; }
        }

        public AlarmBusinessLogic.FieldsOnTrigger TriggerField
        {
            get { return _TriggerField; }
            set { _TriggerField = value; }
        }

        public string AlarmName
        {
            get { return _AlarmName; }
            set { _AlarmName = value; }
        }

        public Sensor.Sensor AlarmSensor
        {
            get { return _AlarmSensor; }
            set { _AlarmSensor = value; }
        }
    }
}
