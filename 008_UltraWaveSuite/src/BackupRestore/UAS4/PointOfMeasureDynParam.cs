/*
 * Holds the acquisition parameters of a dynamic point as strings, exactly as the XML gives them.
 * Each one is exposed through a Get property that parses it with ParseInt on every read.
 */
namespace UltraWave_Suite.BackupRestore.UAS4
{
  using System;

  public class PointOfMeasureDynParam : UAS4Entity
  {
    #region Fields

    private String _pointofmeasuredynamic;
    private String _sampleRate;
    private String _sensivity;
    private String _recordTime;
    private String _filter;
    private String _mixer;

    #endregion

    #region Properties
    public String pointofmeasuredynamic
    {
      get { return _pointofmeasuredynamic; }
      set { _pointofmeasuredynamic = value; }
    }

    /// <summary>
    /// Parsed on each access and never cached, so changing the string changes the result.
    /// </summary>
    public Int32? GetPointOfMeasureDynamic
    {
      get
      {
        return ParseInt(pointofmeasuredynamic);
      }
    }

    public String SampleRate
    {
      get { return _sampleRate; }
      set { _sampleRate = value; }
    }

    public String Sensivity
    {
      get { return _sensivity; }
      set { _sensivity = value; }
    }

    public String RecordTime
    {
      get { return _recordTime; }
      set { _recordTime = value; }
    }

    public String Filter
    {
      get { return _filter; }
      set { _filter = value; }
    }

    public String Mixer
    {
      get { return _mixer; }
      set { _mixer = value; }
    }

    /// <summary>
    /// GetSampleRate and GetFilter feed the sensor lookup and category creation in
    /// PointOfMeasureDynamic. GetMixer becomes the resonant frequency of ultrasonic readings in
    /// ReadingDynamic.
    /// </summary>
    public Int32? GetSampleRate
    {
      get
      {
        return ParseInt(_sampleRate);
      }
    }

    public Int32? GetSensivity
    {
      get
      {
        return ParseInt(_sensivity);
      }
    }

    public Int32? GetRecordtime
    {
      get
      {
        return ParseInt(_recordTime);
      }
    }

    public Int32? GetFilter
    {
      get
      {
        return ParseInt(_filter);
      }
    }

    public Int32? GetMixer
    {
      get
      {
        return ParseInt(_mixer);
      }
    }



    #endregion
  }
}
