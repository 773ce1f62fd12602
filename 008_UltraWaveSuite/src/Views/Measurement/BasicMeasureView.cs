using System.Drawing;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.ReadingsMatrix.Model;

namespace UltraWave_Suite.Views.Measurement
{
    /// <summary>
    /// One row of the measurement list of the main grid: the reading's identity, alarm, sensor,
    /// date and operator as display text. The grid columns IsMannual, IsDataNotCollected and
    /// BackToOperation follow the measurement status.
    /// </summary>
    public class BasicMeasureView
    {
        private MatrixLine _MatrixLine;

        public BasicMeasureView() { }

        public int? MeasurementID { get; set; }
        public int? CategoryID { get; set; }
        public Image AlarmIcon { get; set; }
        public string AlarmLevelName { get; set; }
        public string MeasuredPrimeValue { get; set; }
        public string SoftID { get; set; }
        public string SensorName { get; set; }
        public string MeasurementDate { get; set; }
        public string MeasurementTime { get; set; }
        public MeasurementBusinessLogic.MeasurementStatusFlag MeasurementStatus { get; set; }
        public bool IsMannual { get { return MeasurementStatus == MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered; } }
        public double? SensorSerial { get; set; }
        public double? InstrumentSerial { get; set; }
        public string SensorLCDateTime { get; set; }
        public string InstrumentLCDateTime { get; set; }
        public string OperatorName { get; set; }
        public bool IsDataNotCollected { get { return MeasurementStatus == MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected; } }
        public bool BackToOperation { get { return MeasurementStatus == MeasurementBusinessLogic.MeasurementStatusFlag.BackToOperation; } }

        /// <summary>
        /// The alarm matrix of the reading (its indicators and their alarm levels).
        /// </summary>
        public MatrixLine GetMatrixLine()
        {
            return _MatrixLine;
        }

        public void SetMatrixLine(MatrixLine matrixLine)
        {
            _MatrixLine = matrixLine;
        }
    }
}
