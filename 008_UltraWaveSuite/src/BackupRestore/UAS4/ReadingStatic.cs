/*
 * One static reading from a UAS4 export, converted into a temperature or RPM measurement for its
 * linked point.
 */
namespace UltraWave_Suite.BackupRestore.UAS4
{
  using System;
  using UltraWave_Suite.Measurement;
  using UltraWave_Suite.Operator;

  public class ReadingStatic : UAS4Entity
  {

    #region Fields
    private String _id;
    private String _valuedouble;
    private String _pointofmeasurestatic;
    private String _measuredatetime;
    PointOfMeasureStatic _Node;
    #endregion

    #region Public method
    /// <summary>
    /// Callers must handle a null result. Temperature is tested first, so a point flagged as both
    /// yields a TemperatureMeasurement.
    /// </summary>
    public MeasurementBase CreateUAS3Measurement(Operator _Operator)
    {
      MeasurementBase _Measure = null;

      // When Node is null or the point is neither temperature
      // nor RPM, _Measure stays null.
      if (_Node != null && _Node.UAS3Node.IsTemperature)
      {
        // Emissivity is fixed at 1.0 here, whatever the point's own parameter says.
        _Measure = new TemperatureMeasurement();
        (_Measure as TemperatureMeasurement).Emissivity = 1.0F;
      }
      else if (_Node != null && _Node.UAS3Node.IsRPM)
      {
        _Measure = new RPMMeasurement();
      }
      if (_Measure != null)
      {
        _Measure.CategoryID = _Node.UAS3Node.NodeID; // Node must be created before
        _Measure.MeasuredPrimeValue = this.GetValue;
        // Unlike the dynamic reading, this date string is not normalised on load, so parse errors
        // only surface here.
        _Measure.MeasuredDateTime = DateTime.Parse(this.measuredatetime);
        _Measure.MeasurementSatus = MeasurementBusinessLogic.MeasurementStatusFlag.Normal;
        _Measure.Operator = _Operator;
        _Measure.Sensor = _Node.UAS3Node.CategoryDetail.CategorySensor;
      }
      return _Measure;
    }
    #endregion

    #region Properties
    public String id
    {
      get { return _id; }
      set { _id = value; }
    }

    public String pointofmeasurestatic
    {
      get { return _pointofmeasurestatic; }
      set { _pointofmeasurestatic = value; }
    }

    public String measuredatetime
    {
      get { return _measuredatetime; }
      set { _measuredatetime = value; }
    }

    public String valuedouble
    {
      get { return _valuedouble; }
      set { _valuedouble = value; }
    }

    public Int32? Getpointofmeasurestatic
    {
      get
      {
        return ParseInt(_pointofmeasurestatic);
      }
    }

    /// <summary>
    /// The reading's single value becomes MeasuredPrimeValue.
    /// </summary>
    public Double? GetValue
    {
      get { return ParseDouble(_valuedouble); }
    }

    public PointOfMeasureStatic Node
    {
      get { return _Node; }
      set { _Node = value; }
    }
    #endregion
  }
}
