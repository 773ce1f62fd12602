/*
 * One dynamic reading from a UAS4 export, kept as strings. CreateUAS3Measurement turns it into an
 * ExtendedMeasurement when the linked point is ultrasonic, or into an AcceleroDynamicMeasurement
 * otherwise. It attaches a wave file named after the reading when one exists. Node must be linked
 * and its category created first, since the point's NodeID, parameters and sensor are read from
 * it.
 */
namespace UltraWave_Suite.BackupRestore.UAS4
{
  using System;
  using System.IO;
  using UltraWave_Suite.Measurement;
  using UltraWave_Suite.Operator;
 
  public class ReadingDynamic : UAS4Entity
  {
    #region Fields
    private String _readingpointofmeasuredynamic;
    private String _pointofmeasuredynamic;
    private String _measuredatetime;
    private String _RMS;
    private String _MaxRMS;
    private String _Peak;
    private String _CrestFactor;
    private String _Sensitivity;
    private String _timelength;
    private String _samplingrate;
    private String _bitspersample;

    PointOfMeasureDynamic _Node;
    #endregion

    #region Public method
    public MeasurementBase CreateUAS3Measurement(Operator _Operator, String _WavesFilePath)
    {

      WaveFile _Wave = null;
      // For folder W and reading "1234", the file is W combined with "1234.wav". If that file is
      // absent, no record time or wave is attached.
      string waveFilePath = System.IO.Path.Combine(_WavesFilePath, readingpointofmeasuredynamic + ".wav");

      if (File.Exists(waveFilePath))
      {
        _Wave = new WaveFile(waveFilePath, Convert.ToInt32(_Node.UAS3Node.NodeID));
      }

      // The point's node type picks the measurement class. Both branches fill CategoryID, values,
      // date, status, operator and sensor in the same way.
      if (_Node.UAS3Node.IsUltraSonic)
      {
        // RMS, MaxRMS and Peak become the prime, peak and real peak values, and the point's mixer
        // setting becomes the resonant frequency.
        ExtendedMeasurement _Measure = new ExtendedMeasurement
        {
          CategoryID = _Node.UAS3Node.NodeID, // Node must be created before
          MeasuredPrimeValue = this.GetRMS,
          MeasuredPeakValue = this.GetMaxRMS,
          RealPeakValue = this.GetPeak,
          ResonantFrequency = _Node.Params.GetMixer,
          MeasuredDateTime = DateTime.Parse(measuredatetime),
          MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.Normal,
          Operator = _Operator,
          Sensor = _Node.UAS3Node.CategoryDetail.CategorySensor
        };
        if (_Wave != null)
        {
          // The record time comes from the wave file, not from the timelength field.
          _Measure.RecordTime = Convert.ToInt32(_Wave.WaveRecordTime);
          _Measure.AttachedWaveFile = _Wave;
        }
        return _Measure;
      }
      else
      {
        AcceleroDynamicMeasurement _Measure = new AcceleroDynamicMeasurement();
        _Measure.CategoryID = _Node.UAS3Node.NodeID; // Node must be created before
        _Measure.MeasuredPrimeValue = this.GetRMS;
        // In this branch MaxRMS goes to Speed instead of to a peak value.
        _Measure.Speed = this.GetMaxRMS;
        _Measure.RealPeakValue = this.GetPeak;
        _Measure.MeasuredDateTime = DateTime.Parse(measuredatetime);
        _Measure.MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.Normal;
        _Measure.Operator = _Operator;
        _Measure.Sensor = _Node.UAS3Node.CategoryDetail.CategorySensor;
        if (_Wave != null)
        {
          _Measure.RecordTime = Convert.ToInt32(_Wave.WaveRecordTime);
          _Measure.AttachedWaveFile = _Wave;
        }
        return _Measure;
      }
    }
    #endregion

    #region Properties
    public String readingpointofmeasuredynamic
    {
      get { return _readingpointofmeasuredynamic; }
      set { _readingpointofmeasuredynamic = value; }
    }

    public String pointofmeasuredynamic
    {
      get { return _pointofmeasuredynamic; }
      set { _pointofmeasuredynamic = value; }
    }

    public String measuredatetime
    {
      get
      {
        return _measuredatetime;
      }
      set
      {
        // Normalises the date on load. DateTime.Parse throws on null or unparseable text, so a bad
        // date fails deserialization rather than the later import.
        _measuredatetime = DateTime.Parse(value).ToString("yyyy-MM-dd HH: mm:ss");
      }
    }

    public String RMS
    {
      get { return _RMS; }
      set { _RMS = value; }
    }

    public String MaxRMS
    {
      get { return _MaxRMS; }
      set { _MaxRMS = value; }
    }

    public String Peak
    {
      get { return _Peak; }
      set { _Peak = value; }
    }

    public String CrestFactor
    {
      get { return _CrestFactor; }
      set { _CrestFactor = value; }
    }

    String Sensitivity
    {
      get { return _Sensitivity; }
      set { _Sensitivity = value; }
    }

    public String timelength
    {
      get { return _timelength; }
      set { _timelength = value; }
    }

    public String samplingrate
    {
      get { return _samplingrate; }
      set { _samplingrate = value; }
    }

    public String bitspersample
    {
      get { return _bitspersample; }
      set { _bitspersample = value; }
    }

    public Int32? Getpointofmeasuredynamic
    {
      get
      {
        return ParseInt(_pointofmeasuredynamic);
      }
    }

    public Double? GetRMS
    {
      get { return ParseDouble(_RMS); }
    }

    public Double? GetMaxRMS
    {
      get { return ParseDouble(_MaxRMS); }
    }

    public Double? GetPeak
    {
      get { return ParseDouble(_Peak); }
    }

    public Double? GetCrestFactor
    {
      get { return ParseDouble(_CrestFactor); }
    }

    public Double? GetSensitivity
    {
      get { return ParseDouble(_Sensitivity); }
    }

    public Int32? Gettimelength
    {
      get
      {
        // .Value throws when ParseDouble returns null. The cast truncates, so 2.9 gives 2.
        return (Int32)ParseDouble(_timelength).Value;
      }
    }

    /// <summary>
    /// Link to the owning point. It must be set before CreateUAS3Measurement, which dereferences it
    /// without a null check.
    /// </summary>
    public PointOfMeasureDynamic Node
    {
      get { return _Node; }
      set { _Node = value; }
    }
    #endregion
  }
}
