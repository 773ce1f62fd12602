namespace UltraWave_Suite.Measurement
{
    /// <summary>
    /// The values of a reading under the names of the alarm trigger fields
    /// (AlarmBusinessLogic.FieldsOnTrigger), as the alarm checks and maximum searches read them.
    /// </summary>
    public partial class MeasurementBase
    {
        /// <summary>The measurement point (category) of the reading.</summary>
        public int? MeasureNodeID { get { return CategoryID; } }
        /// <summary>The time the reading is drawn at in the trends.</summary>
        public System.DateTime ChartTimestamp { get { return MeasuredDateTime; } }
        /// <summary>The main value of a single-value reading (RPM, temperature, mass flow).</summary>
        public double? Value { get { return MeasuredPrimeValue; } }
    }

    public partial class BasicMeasurement
    {
        public double? USDecibel { get { return MeasuredPrimeValue; } }
        public double? USMaxRMS { get { return MeasuredPeakValue; } }
        public double? USPeak { get { return RealPeakValue; } }
        public double? USCrestFactor { get { return CrestFactor; } }
    }

    public partial class HumidityMeasurement
    {
        public double? Dry { get { return MeasuredPrimeValue; } }
        public double? RelativeHumidity { get { return MeasuredRelativeHumidityValue; } }
    }

    public partial class AcceleroStaticMeasurement
    {
        public double? RMSAcceleration { get { return MeasuredPrimeValue; } }
        public double? PeakAcceleration { get { return RealPeakValue; } }
        public double? RMSSpeed { get { return Speed; } }
        public double? CrestFactorAcceleration { get { return CrestFactor; } }
    }
}
