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
        public int IndicatorRoundDigits { get; set; }
        public string IndicatorUnit { get; set; }
        public AlarmLevel IndicatorAlarmLevel { get; set; }

        /// <summary>
        /// The value rounded to IndicatorRoundDigits, with its unit; empty when there is no value.
        /// </summary>
        public override string ToString()
        {
            if (IndicatorValue == null)
                return string.Empty;
            double value = IndicatorRoundDigits > 0 ? System.Math.Round(IndicatorValue.Value, IndicatorRoundDigits) : IndicatorValue.Value;
            return (value.ToString(Base_Classes.BLShared.CurrentCulture) + " " + IndicatorUnit).Trim();
        }
    }
}
