using System.Collections.Generic;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.ReadingsMatrix.Model
{
    /// <summary>
    /// One line of the matrix of readings: one reading of a measurement point with up to five
    /// indicators. The alarm check sets the level of each indicator by its trigger field.
    /// </summary>
    public class MatrixLine
    {
        public MatrixLine(MeasurementNode measurement)
        {
            Measurement = measurement;
        }

        public MeasurementNode Measurement { get; set; }
        public int? MeasurementId { get; set; }
        public IndicatorMatrix Indicator1 { get; set; }
        public IndicatorMatrix Indicator2 { get; set; }
        public IndicatorMatrix Indicator3 { get; set; }
        public IndicatorMatrix Indicator4 { get; set; }
        public IndicatorMatrix Indicator5 { get; set; }

        /// <summary>
        /// The indicators that are set, in order 1 to 5.
        /// </summary>
        public List<IndicatorMatrix> Indicators
        {
            get
            {
                List<IndicatorMatrix> list = new List<IndicatorMatrix>();
                foreach (IndicatorMatrix indicator in new[] { Indicator1, Indicator2, Indicator3, Indicator4, Indicator5 })
                {
                    if (indicator != null)
                        list.Add(indicator);
                }
                return list;
            }
        }

        private IndicatorMatrix GetIndicator(AlarmBusinessLogic.FieldsOnTrigger triggerField)
        {
            return Indicators.Find(indicator => indicator.IndicatorTriggerField == triggerField);
        }

        /// <summary>
        /// The value of the indicator with this trigger field; null when the line has no such
        /// indicator or no value.
        /// </summary>
        public double? GetValueOfIndicator(AlarmBusinessLogic.FieldsOnTrigger triggerField)
        {
            IndicatorMatrix indicator = GetIndicator(triggerField);
            return indicator == null ? null : indicator.IndicatorValue;
        }

        /// <summary>The highest alarm level the check gave one of the indicators; null when none has one.</summary>
        public AlarmLevel GetAlarmLevel()
        {
            AlarmLevel worst = null;
            foreach (IndicatorMatrix indicator in Indicators)
            {
                if (indicator.IndicatorAlarmLevel != null && (worst == null || indicator.IndicatorAlarmLevel.LevelID > worst.LevelID))
                    worst = indicator.IndicatorAlarmLevel;
            }
            return worst;
        }

        public void SetAlarmLevelOfIndicator(AlarmBusinessLogic.FieldsOnTrigger triggerField, AlarmLevel alarmLevel)
        {
            IndicatorMatrix indicator = GetIndicator(triggerField);
            if (indicator != null)
                indicator.IndicatorAlarmLevel = alarmLevel;
        }
    }
}
