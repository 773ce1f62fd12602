using UltraWave_Suite.Alarm;

namespace UltraWave_Suite.ReadingsMatrix.Model
{
    /// <summary>
    /// One indicator of a reading in the matrix of readings (RMS, peak, crest factor…): its value
    /// in display units, the unit, the rounding and the alarm level it reached.
    /// </summary>
    public class IndicatorMatrix
    {
        public IndicatorMatrix() { }

        public AlarmBusinessLogic.FieldsOnTrigger IndicatorTriggerField { get; set; }
        public double? IndicatorValue { get; set; }
        /// <summary>Two decimals, as the reports show readings, unless the reading gives others.</summary>
        public int IndicatorRoundDigits { get; set; } = 2;
        public string IndicatorUnit { get; set; }
        public AlarmLevel IndicatorAlarmLevel { get; set; }

        /// <summary>
        /// The value rounded to IndicatorRoundDigits, with its unit (none for a crest factor, a
        /// ratio); empty when there is no value.
        /// </summary>
        public override string ToString()
        {
            if (IndicatorValue == null)
                return string.Empty;
            bool ratio = IndicatorTriggerField == AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor
                || IndicatorTriggerField == AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration;
            return (System.Math.Round(IndicatorValue.Value, IndicatorRoundDigits).ToString(Base_Classes.BLShared.CurrentCulture) + " " + (ratio ? null : IndicatorUnit)).Trim();
        }
    }
}
