using System;

namespace UltraWave_Suite.Measurement
{
    /// <summary>
    /// This class represents an accelero measurement without raw signal (static acceleromter)
    /// </summary>
    public partial class AcceleroStaticMeasurement : MeasurementBase
    {
        /// <summary>
        /// Contains the real measured peak value
        /// </summary>
        private double? _RealPeakValue;

        /// <summary>
        /// Contains the speed
        /// </summary>
        private double? _Speed;

        /// <summary>
        /// Constructor
        /// </summary>
        public AcceleroStaticMeasurement() : base()
        {
        }

        /// <summary>
        /// Set this measurement value to the DataNotCollectedCode value
        /// </summary>
        public override void SetDataNotCollectedValue()
        {
            // Both the peak value and the speed use double.MaxValue as the not-collected marker.
            base.SetDataNotCollectedValue();
            _RealPeakValue = double.MaxValue;
            _Speed = double.MaxValue;
        }

        /// <summary>
        /// Gets or sets the real peak value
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
        /// Gets or sets the speed
        /// </summary>
        public double? Speed
        {
            get
            {
                return _Speed;
            }
            set
            {
                _Speed = value;
            }
        }

        /// <summary>
        /// Gets the crestfactor value
        /// </summary>
        public double? CrestFactor
        {
            get
            {
                if((_RealPeakValue != null) && (_MeasuredPrimeValue != null))
                {
                    // A zero prime value gives null instead of dividing by zero.
                    if( _MeasuredPrimeValue==0)
                    {
                        return null;
                    }
                    else
                    {
                        // Unlike the basic measurement, the values are divided directly with no
                        // decibel conversion. For example, 5 / 2 gives 2.5, rounded to two
                        // decimals.
                        return Convert.ToDouble(Math.Round(Convert.ToDecimal(_RealPeakValue / _MeasuredPrimeValue), 2));
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns the acceleroStaticMeasurement as a string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string str = string.Empty;

            str = base.ToString();

            if (RealPeakValue != null)
            {
                // The real peak value is shown under the secondary-reading label.
                str += " Secondary Reading - " + RealPeakValue.ToString() + "\n";
            }

            if (Speed != null)
            {
                str += " Speed - " + Speed.ToString() + "\n";
            }

            return str;
        }
    }
}
