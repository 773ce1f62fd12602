using System;
using System.Collections.Generic;

namespace UltraWave_Suite.Alarm
{
    /// <summary>
    /// An alarm on one trigger field of a sensor, with up to three modes (absolute, safe,
    /// relative). A template alarm can be attached to many categories; a node alarm
    /// (Template false) belongs to the category in NodeID.
    /// </summary>
    public class Alarm : AlarmBase
    {
        /// <summary>
        /// The alarm copied in the alarm form, waiting to be pasted.
        /// </summary>
        private static Alarm _AlarmCopy = null;

        private int? _NodeID = null;
        private bool _Template = true;
        private bool _IsValid = false;
        private AbsoluteModeAlarm _AbsoluteModeAlarm = null;
        private SafeModeAlarm _SafeModeAlarm = null;
        private RelativeModeAlarm _RelativeModeAlarm = null;

        public static Alarm AlarmCopy
        {
            get { return _AlarmCopy; }
            set { _AlarmCopy = value; }
        }

        public int? NodeID
        {
            get { return _NodeID; }
            set { _NodeID = value; }
        }

        public bool Template
        {
            get { return _Template; }
            set { _Template = value; }
        }

        /// <summary>
        /// Set by the validation that runs before each save.
        /// </summary>
        public bool IsValid
        {
            get { return _IsValid; }
            set { _IsValid = value; }
        }

        public AbsoluteModeAlarm AbsoluteModeAlarm
        {
            get { return _AbsoluteModeAlarm; }
            set { _AbsoluteModeAlarm = value; }
        }

        public SafeModeAlarm SafeModeAlarm
        {
            get { return _SafeModeAlarm; }
            set { _SafeModeAlarm = value; }
        }

        public RelativeModeAlarm RelativeModeAlarm
        {
            get { return _RelativeModeAlarm; }
            set { _RelativeModeAlarm = value; }
        }

        /// <summary>
        /// For example "Pump RMS  ABS/10/20/30  SAFE/0/50".
        /// </summary>
        public override string AlarmDisplayName
        {
            get
            {
                List<string> Parts = new List<string>();
                Parts.Add(AlarmName);
                if (_AbsoluteModeAlarm != null)
                    Parts.Add(_AbsoluteModeAlarm.DisplayName);
                if (_SafeModeAlarm != null)
                    Parts.Add(_SafeModeAlarm.DisplayName);
                if (_RelativeModeAlarm != null)
                    Parts.Add(_RelativeModeAlarm.DisplayName);
                return string.Join("  ", Parts.ToArray());
            }
        }
    }
}
