namespace UltraWave_Suite.Measurement
{
    /// <summary>
    /// This class represents an accelero measurement 
    /// with raw signal (dynamic accelerometer)
    /// </summary>
    public class AcceleroDynamicMeasurement : AcceleroStaticMeasurement
    {
        /// <summary>
        /// Contains the average rpm of the wave file
        /// </summary>
        private int? _AverageRpm;

        /// <summary>
        /// Contains the attached wave file
        /// </summary>
        private WaveFile _AttachedWaveFile;

        /// <summary>
        /// Constructor
        /// </summary>
        public AcceleroDynamicMeasurement() : base()
        {
        }

        /// <summary>
        /// Set this measurement value to the DataNotCollectedCode value
        /// </summary>
        public override void SetDataNotCollectedValue()
        {
            // The base sets the peak and speed markers first. This class adds int.MaxValue as the
            // average RPM marker.
            base.SetDataNotCollectedValue();
            _AverageRpm = int.MaxValue;
        }

        /// <summary>
        /// Gets or sets the average rpm of the wave file
        /// </summary>
        public int? AverageRPM
        {
            get
            {
                return _AverageRpm;
            }
            set
            {
                _AverageRpm = value;
            }
        }

        /// <summary>
        /// Gets or sets the attached wave file
        /// </summary>
        public WaveFile AttachedWaveFile
        {
            get
            {
                return _AttachedWaveFile;
            }
            set
            {
                _AttachedWaveFile = value;
            }
        }

        /// <summary>
        /// Returns the accelero dynamic measurement as a string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string str = string.Empty;
            // This reuses the static output, so the real peak value and the speed are already
            // included.
            str = base.ToString();

            if(AttachedWaveFile!=null)
            {
                // The wave file's own text follows the static measurement text on a separate line,
                // and only when a file is attached.
                str += AttachedWaveFile.ToString() + "\n";
            }
            
            return str;
        }

    }
}
