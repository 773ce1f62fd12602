/*
 * Defines the measurement entities. MeasurementBase carries what every reading shares:
 * identifiers, status flag, sensor, prime value, recording settings, alarm levels, operator and
 * readings-matrix line. Each subclass adds its own fields. Every ToString override starts from the
 * base text and appends its own lines, each prefixed with a space and ended by a newline, and
 * skips null values. SetDataNotCollectedValue marks missing readings with Double.MaxValue, and
 * HumidityMeasurement extends it to its second reading, from which it also derives a dew point.
 */
using UltraWave_Suite.Sensor;
using System;
using UltraWave_Suite.CustomUIControls;
using UltraWave_Suite.Lube;
using UltraWave_Suite.Alarm;
using Infragistics.Win.UltraWinGrid;

namespace UltraWave_Suite.Measurement
{

    /// <summary>
    /// Adds nothing to MeasurementBase, and ToString returns the base text unchanged;
    /// RPMMeasurement below does the same.
    /// </summary>
    public class MFLMeasurement : MeasurementBase
    {
        public MFLMeasurement()
        { }

        public override string ToString()
        {
            return base.ToString();
        }
    }

    public class RPMMeasurement : MeasurementBase
    { 
        public RPMMeasurement()
        { }
        public override string ToString()
        {
            return base.ToString();
        }
    }

    public class TemperatureMeasurement : MeasurementBase
    {
        /// <summary>
        /// Optional emissivity, which ToString prints only when it is set.
        /// </summary>
        private double? _Emissivity;

        public TemperatureMeasurement() { }

        public double? Emissivity { get { return _Emissivity; } set { _Emissivity = value; } }

        public override string ToString()
        {
            string message = string.Empty;
            //each class override toString() and custom message generates here
            message = base.ToString();
            if (Emissivity != null) { message = message + " Emissivity - " + Emissivity.ToString() + "\n"; }
            return message;
        }

    }

    public partial class HumidityMeasurement : MeasurementBase
    {
        private double? _MeasuredRelativeHumidityValue;
        public HumidityMeasurement()
        { }

        /// <summary>
        /// Marks both readings as not collected with Double.MaxValue; the status flag is not
        /// changed here, so IsDataNoCollected still depends on MeasurementSatus.
        /// </summary>
        public override void SetDataNotCollectedValue()
        {
            base.SetDataNotCollectedValue();
            _MeasuredRelativeHumidityValue = double.MaxValue;
        }

        /// <summary>
        /// Computes the dew point in the Magnus form c * (ln(RH/100) + a*T/(c+T)) / (a - ln(RH/100)
        /// - a*T/(c+T)), with the prime value as T and the relative humidity in percent as RH. It
        /// is null when either reading is null.
        /// </summary>
        public double? DewPointValue
        {

            get
            {
                double? returnValue = null;
                if (MeasuredPrimeValue != null && MeasuredRelativeHumidityValue != null)
                {
                    double crt1 = 17.62; // constant for dewpoint calculation
                    double crt2 = 243.12;  
                    double crt3 = 272.62;
                    double crt4 = 22.46;
                    try
                    {
                        returnValue = (crt3 * ((Math.Log((double)this.MeasuredRelativeHumidityValue / 100) + ((crt4 * (double)MeasuredPrimeValue) / (crt3 + (double)MeasuredPrimeValue))) / ((crt4 - (Math.Log((double)this.MeasuredRelativeHumidityValue / 100))) - (crt4 * (double)MeasuredPrimeValue) / (crt3 + (double)MeasuredPrimeValue))));
                        // The 22.46/272.62 pair is tried first; a non-negative result is
                        // recomputed with 17.62/243.12 and clamped at 0, while a negative one is
                        // returned as is. For example, T = 20 and RH = 50 give about 10.6 first
                        // and then about 9.3, whereas T = -10 and RH = 80 give about -12.5, which
                        // is kept.
                        if (returnValue >= 0)
                        {
                            returnValue = (crt2 * ((Math.Log((double)this.MeasuredRelativeHumidityValue / 100) + ((crt1 * (double)MeasuredPrimeValue) / (crt2 + (double)MeasuredPrimeValue))) / ((crt1 - (Math.Log((double)this.MeasuredRelativeHumidityValue / 100))) - (crt1 * (double)MeasuredPrimeValue) / (crt2 + (double)MeasuredPrimeValue))));
                            if (returnValue < 0) { returnValue = 0; }
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception during the calculation yields null instead of propagating
                        // to the caller.
                        returnValue = null;
                    }
                }
                return returnValue;
            }
        }

        public double? MeasuredRelativeHumidityValue { get { return _MeasuredRelativeHumidityValue; } set { _MeasuredRelativeHumidityValue = value; } }

        public override string ToString()
        {
            string message = string.Empty;
            //each class override toString() and custom message generates here
            message = base.ToString();
            // The relative humidity is printed under the label of secondary reading.
            if (MeasuredRelativeHumidityValue != null) { message = message + " Secondary Reading - " + MeasuredRelativeHumidityValue.ToString() + "\n"; }
            return message;
        }
    }

    /// <summary>
    /// Adds the average RPM and an attached wave file; ToString appends the wave file's own text
    /// but never the RPM.
    /// </summary>
    public class ExtendedMeasurement : BasicMeasurement
    {
        private int? _AverageRpm;
        private WaveFile _AttachedWaveFile;
        public ExtendedMeasurement()
        { }

        public int? AverageRPM { get { return _AverageRpm; } set { _AverageRpm = value; } }

        public WaveFile AttachedWaveFile { get { return _AttachedWaveFile; } set { _AttachedWaveFile = value; } }

        public override string ToString()
        {
            string message = string.Empty;
            //each class override toString() and custom message generates here
            message = base.ToString();
            if (AttachedWaveFile != null) { message = message + AttachedWaveFile.ToString() + "\n"; }
            return message;
        }
    }

    public partial class MeasurementBase
    {
        //Measurement identification fields
        private int? _MeasurementID, _CategoryID;
        
        //master date time field
        private DateTime _MeasuredDateTime = DateTime.MinValue;

        //Measurement related fields
        private MeasurementBusinessLogic.MeasurementStatusFlag _MeasurementStatus;
        private Sensor.Sensor _Sensor;
        /// <summary>
        /// Protected, so subclasses can set the prime value directly; Double.MaxValue here means
        /// the data was not collected.
        /// </summary>
        protected double? _MeasuredPrimeValue;

        private int? _RecordTime, _Samplerate;
        private double? _Sensitivity, _Volume;
        private int? _LPFilterFrequency, _ResonantFrequency, _MixerFrequency;
        private int? _SensorSerial, _InstrumentSerial;
        private DateTime _SensorLCDateTime, _InstrumentLCDateTime;

        private AlarmLevel _MeasurementAlarmLevel;

        /// <summary>
        /// Other related fields
        /// </summary>
        private LubeAlarmLevel _MeasurementLubeAlarmLevel;
        private Operator.Operator _Operator;

        private UltraWave_Suite.ReadingsMatrix.Model.MatrixLine _MatrixLine;

        /// <summary>
        /// Virtual so subclasses with extra readings can mark those too; HumidityMeasurement's
        /// override calls this one first and then marks its own reading.
        /// </summary>
        public virtual void SetDataNotCollectedValue()
        { 
            _MeasuredPrimeValue = Double.MaxValue;
        }

        /// <summary>
        /// Returns the Measurement ID for any reference
        /// </summary>
        public int? MeasurementID { get { return _MeasurementID; } set { _MeasurementID = value; } }

        public int? CategoryID { get { return _CategoryID; } set { _CategoryID = value; } }

        public MeasurementBusinessLogic.MeasurementStatusFlag MeasurementSatus
        {
            get { return _MeasurementStatus; }
            set { _MeasurementStatus = value; }
        }

        /// <summary>
        /// Each of these three properties compares the status with a single flag value, so at most
        /// one of them is true at a time.
        /// </summary>
        public bool IsDataNoCollected
        {
            get { return _MeasurementStatus == MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected; }
        }

        public bool IsBackToOperation
        {
            get { return _MeasurementStatus == MeasurementBusinessLogic.MeasurementStatusFlag.BackToOperation; }
        }

        public bool IsMannual
        {
            get { return _MeasurementStatus == MeasurementBusinessLogic.MeasurementStatusFlag.ManuallyEntered; }
        }

        public Sensor.Sensor Sensor { get { return _Sensor; } set { _Sensor = value; } }

        public double? MeasuredPrimeValue { get { return _MeasuredPrimeValue; } set { _MeasuredPrimeValue = value; } }

        /// <summary>
        /// True only when a sensor is set and its group is one of the six acoustic, ultrasound or
        /// accelerometer groups, basic or extended; having no sensor gives false.
        /// </summary>
        public bool PrimeValueIsRMS 
        {
            get
            {
                bool returnValue = false;

                if (this.Sensor != null)
                {
                    if (this.Sensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Acoustic_Basic || this.Sensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Acoustic_Extended
                        || this.Sensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Basic || this.Sensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Extended
                        || this.Sensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic || this.Sensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                    {
                        returnValue = true;
                    }
                }
                return returnValue;
            } 
        }

        /// <summary>
        /// For  fields in structure
        /// </summary>
        public DateTime MeasuredDateTime { get { return _MeasuredDateTime; } set { _MeasuredDateTime = value; } }

        public int? RecordTime { get { return _RecordTime; } set { _RecordTime = value; } }
        public int? Samplerate { get { return _Samplerate; } set { _Samplerate = value; } }
        public double? Sensitivity { get { return _Sensitivity; } set { _Sensitivity = value; } }
        public double? Volume { get { return _Volume; } set { _Volume = value; } }
        public int? LPFilterFrequency { get { return _LPFilterFrequency; } set { _LPFilterFrequency = value; } }
        public int? ResonantFrequency { get { return _ResonantFrequency; } set { _ResonantFrequency = value; } }
        public int? MixerFrequency { get { return _MixerFrequency; } set { _MixerFrequency = value; } }
        public int? SensorSerial { get { return _SensorSerial; } set { _SensorSerial = value; } }
        public int? InstrumentSerial { get { return _InstrumentSerial; } set { _InstrumentSerial = value; } }
        public DateTime SensorLCDateTime { get { return _SensorLCDateTime; } set { _SensorLCDateTime = value; } }
        public DateTime InstrumentLCDateTime { get { return _InstrumentLCDateTime; } set { _InstrumentLCDateTime = value; } }
        /// <summary>
        /// Measurement Alarm level
        /// </summary>
        public AlarmLevel MeasurementAlarmLevel { get { return _MeasurementAlarmLevel; } set { _MeasurementAlarmLevel = value; } }

        /// <summary>
        /// XmlIgnore keeps the readings-matrix line out of XmlSerializer output, so it is lost on a
        /// serialization round trip.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public UltraWave_Suite.ReadingsMatrix.Model.MatrixLine MeasurementMatrix { get { return _MatrixLine; } set { _MatrixLine = value; } }

        public LubeAlarmLevel MeasurementLubeAlarmLevel { get { return _MeasurementLubeAlarmLevel; } set { _MeasurementLubeAlarmLevel = value; } }
        public Operator.Operator Operator { get { return _Operator; } set { _Operator = value; } }


        /// <summary>
        /// Null identifiers, a null prime value and a null sensor are skipped, but the timestamp is
        /// always written and shows DateTime.MinValue when it was never set.
        /// </summary>
        public override string ToString()
        {
            string message = string.Empty;
            if (MeasurementID != null) { message = message + " Data ID - " + MeasurementID.ToString() + "\n"; }
            if (CategoryID != null) { message = message + " Measurement Node ID - " + CategoryID.ToString() + "\n"; }
            if (MeasuredPrimeValue != null) { message = message + " Prime Reading - " + MeasuredPrimeValue.ToString() + "\n"; }
            message = message + " TimeStamp - " + MeasuredDateTime.ToString() + "\n";
            // Only the sensor's name is written, not the whole sensor object.
            if (this.Sensor != null) { message = message + " Sensor - " + this.Sensor.SensorName.ToString() + "\n"; }
            return message;
        }
    }
}
