/*
 * Checks a value against an optional lower and upper limit and reports Danger when it falls
 * outside them, Normal otherwise. The Include flags decide whether a value equal to a limit still
 * counts as safe, and DisplayName summarises the limits as text.
 */
using System;

namespace UltraWave_Suite.Alarm
{
    public class SafeModeAlarm
    {
        private Int32? _SafeModeID = null;
        
        private Double? _LowerLimit = null;
        private Double? _UpperLimit = null;

        private Boolean _IncludeLowerLimit = false;
        private Boolean _IncludeUpperLimit = false;

        public Int32? SafeModeID
        {
            get { return _SafeModeID; }
            set { _SafeModeID = value; }
        }

        public Double? LowerLimit
        {
            get { return _LowerLimit; }
            set { _LowerLimit = value; }
        }

        public Double? UpperLimit
        {
            get { return _UpperLimit; }
            set { _UpperLimit = value; }
        }

        public Boolean IncludeLowerLimit
        {
            get { return _IncludeLowerLimit; }
            set { _IncludeLowerLimit = value; }
        }

        public Boolean IncludeUpperLimit
        {
            get { return _IncludeUpperLimit; }
            set { _IncludeUpperLimit = value; }
        }

        public Nullable<Double> RealLowerLimt
        {
            get
            {
                return (IncludeLowerLimit ? LowerLimit : LowerLimit);
            }
        }

        public Nullable<Double> RealUpperLimit
        {
            get
            {
                return (IncludeUpperLimit ? UpperLimit : UpperLimit);
            }
        }

        /// <summary>
        /// Gives "SAFE/low/high". An unset limit prints as 0, so limits 10 and null give
        /// "SAFE/10/0".
        /// </summary>
        public String DisplayName
        {
            get
            {
                return String.Format("SAFE/{0}/{1}", Convert.ToInt32(RealLowerLimt), Convert.ToInt32(RealUpperLimit));
            }
        }

        /// <summary>
        /// The lower limit is tested first. A null limit compares false in C#, so it never raises
        /// Danger on its own side.
        /// </summary>
        public AlarmBusinessLogic.AlarmLevels GetAlarmLevel(Double _CheckValue)
        {          
            // With the flag set, the limit itself is safe: LowerLimit 10 and value 10 give Normal,
            // while without the flag the same value gives Danger.
            if (IncludeLowerLimit)
            {
                if (LowerLimit > _CheckValue)
                {
                    return AlarmBusinessLogic.AlarmLevels.Danger;
                }
            }
            else
            {
                if (LowerLimit >= _CheckValue) 
                {
                    return AlarmBusinessLogic.AlarmLevels.Danger;
                }
            }

            // The same rule applies at the top: UpperLimit 50 and value 50 give Normal only when
            // IncludeUpperLimit is true.
            if (IncludeUpperLimit)
            {
                if (UpperLimit < _CheckValue)
                {
                    return AlarmBusinessLogic.AlarmLevels.Danger;
                }
            }
            else
            {
                if (UpperLimit <= _CheckValue)
                {
                    return AlarmBusinessLogic.AlarmLevels.Danger;
                }
            }          

            return AlarmBusinessLogic.AlarmLevels.Normal;
        }
    }
}
