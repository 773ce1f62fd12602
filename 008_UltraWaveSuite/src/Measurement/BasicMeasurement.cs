using System;
using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.Grease;
using UltraWave_Suite.Bearing;

namespace UltraWave_Suite.Measurement
{
    /// <summary>
    /// This class represents a basic measurement done on a bearing
    /// </summary>
    public partial class BasicMeasurement: MeasurementBase
    {
        /// <summary>
        /// Contains the basic measured peak value
        /// </summary>
        private double? _MeasuredPeakValue;
        
        /// <summary>
        /// Contains the real peak value
        /// </summary>
        private double? _RealPeakValue;

        /// <summary>
        /// Contains the number of grease shot
        /// </summary>
        private double? _NbGreaseShot;

        /// <summary>
        ///  Contains the luber alarm status
        /// </summary>
        private int? _LubeAlarmStatus;

        /// <summary>
        /// Contains the grease
        /// </summary>
        private Grease.Grease _Grease;

        /// <summary>
        /// Contains the greese gun
        /// </summary>
        private GreaseGun.GreaseGun _GreaseGun;

        /// <summary>
        /// Contains the bearing
        /// </summary>
        private Bearing.Bearing _Bearing;

        /// <summary>
        /// Comstructor
        /// </summary>
        public BasicMeasurement()
            : base()
        {
        }

        /// <summary>
        /// Set this measurement value to the DataNotCollectedCode value
        /// </summary>
        public override void SetDataNotCollectedValue()
        {
            // The base values are marked first. Both peak values are then set to double.MaxValue
            // as the not-collected marker, so readers must not treat MaxValue as a real reading.
            base.SetDataNotCollectedValue();
            _MeasuredPeakValue = double.MaxValue;
            _RealPeakValue = double.MaxValue;
        }

        /// <summary>
        /// Gets or sets the measured peak value
        /// </summary>
        public double? MeasuredPeakValue
        {
            get
            {
                return _MeasuredPeakValue;
            }
            set
            {
                _MeasuredPeakValue = value;
            }
        }
               
        /// <summary>
        /// gets or sets the real peak value
        /// </summary>
        public double? RealPeakValue
        {
            get
            {
                return _RealPeakValue;
            }
            set
            {
                _RealPeakValue = value;
            }
        }

        /// <summary>
        /// Gets the crest factor value
        /// </summary>
        public double? CrestFactor
        {
            get
            {
                double val2;
                double? result=null;
                // Both the real peak value and the measured prime value must be present, or the
                // crest factor stays null.
                if (_RealPeakValue.HasValue & _MeasuredPrimeValue.HasValue)
                {
                    // Both readings are treated as decibels and turned into linear ratios rounded
                    // to two decimals. For example, a prime value of 20 gives 10^(20/20) = 10.00.
                    // The rounding stays in double: decimal cannot hold the power of a level above
                    // about 578 dB.
                    val2 = Math.Round(Math.Pow(10, _MeasuredPrimeValue.Value / 20), 2);
                    // A zero divisor leaves the result null instead of dividing.
                    if (val2 != 0)
                    {
                        // The peak ratio is also rounded before dividing, and the quotient is
                        // rounded again. For example, a peak of 40 gives 100.00, and 100.00 /
                        // 10.00 = 10.00.
                        result= Math.Round(Math.Round(Math.Pow(10, _RealPeakValue.Value / 20), 2) / val2, 2);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Gets or sets the number of grease shot		
        /// </summary>
        public double? NbGreaseShot
        {
            get
            {
                return _NbGreaseShot;
            }
            set
            {
                _NbGreaseShot = value;
            }
        }

        /// <summary>
        /// Gets the applied grease quantity
        /// </summary>
        public double? GreaseQty
        {
            get
            {
                double? greaseGunQty=null;
                double? result=null;
                if(_GreaseGun!=null)
                {
                    // The gun's amount per half stroke is the quantity delivered by one shot.
                    greaseGunQty = _GreaseGun.AmountOfGreaseHalfStroke;

                     // The per-shot amount goes through the business-logic grease conversion
                     // before it is multiplied.
                     result =   MeasurementBusinessLogic.ConvertGreaseValue((double)greaseGunQty.Value, false);
                }

                // A quantity is returned only when both a shot count and a converted per-shot
                // amount exist; otherwise the result is null.
                if( _NbGreaseShot.HasValue && result.HasValue  )
                {
                    // For example, 3 shots of 1.5 each gives 4.5, rounded to two decimals.
                    return Math.Round(_NbGreaseShot.Value * result.Value, 2);
                }
                return null;
            }
        }

        /// <summary>
        /// Gets or sets the lube alarm status
        /// </summary>
        public int? LubeAlarmStatus
        {
            get
            {
                return _LubeAlarmStatus;
            }
            set
            {
                _LubeAlarmStatus = value;
            }
        }

        /// <summary>
        /// Gets or sets the grease
        /// </summary>
        public Grease.Grease Grease
        {
            get
            {
                return _Grease;
            }
            set
            {
                _Grease = value;
            }
        }

        /// <summary>
        /// Gets or sets the grease gun
        /// </summary>
        public GreaseGun.GreaseGun GreaseGun
        {
            get
            {
                return _GreaseGun;
            }
            set
            {
                _GreaseGun = value;
            }
        }

        /// <summary>
        /// Gets or sets the bearing
        /// </summary>
        public Bearing.Bearing Bearing
        {
            get
            {
                return _Bearing;
            }
            set
            {
                _Bearing = value;
            }
        }

        /// <summary>
        /// Returns the basic measurement object as a string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string str = string.Empty;

            // Each line is appended to the base text and ends with a newline.
            str = base.ToString();

            if (MeasuredPeakValue != null)
            {
                // The measured peak value is labelled as the secondary reading in this text.
                str += " Secondary Reading - " + MeasuredPeakValue.ToString() + "\n";
            }               

            if (RealPeakValue != null)
            {
                str += " Real Peak value - " + RealPeakValue.ToString() + "\n";
            }
            return str;
        }
    }
}
