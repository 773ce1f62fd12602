/*
 * A static measurement point from the UAS4 tree whose category is created from its sensor and
 * emissivity rather than from acquisition settings.
 */
namespace UltraWave_Suite.BackupRestore.UAS4
{
  using System;
  using System.Xml.Serialization;
  using UltraWave_Suite.Node;
  using UltraWave_Suite.Sensor;

  public class PointOfMeasureStatic : TreeNode
  {
    #region Fields

    private PointOfMeasureStaticParam _Params;
    private SensorsParameters340 _SensorParam;
    private String _sensorHardId = string.Empty;

    #endregion

    #region Properties
    [XmlIgnore()]
    public UltraWave_Suite.Node.MeasurementNode UAS3Node
    {
      get { return _UAS3Node as MeasurementNode; }
    }

    public Int32? GetHardID
    {
      get
      {
        return ParseInt(_sensorHardId);
      }
    }

    public String hardid
    {
      get
      {
        // A null GetHardID becomes 0, giving "0x0"; a parsed 255 gives "0xFF".
        Int32 hex = Convert.ToInt32(this.GetHardID);
        return string.Format("0x{0}", hex.ToString("X"));
      }
      set
      {
        _sensorHardId = value;
      }
    }

    public PointOfMeasureStaticParam Params
    {
      get { return _Params; }
      set { _Params = value; }
    }

    public SensorsParameters340 SensorParam
    {
      get
      {
        if (_SensorParam == null)
        {
          // Only the hex id takes part in this lookup; sample rate and filter are passed as null.
          _SensorParam = SensorsParameters340BusinessLogic.GetSensorParameter340(hardid, null, null);
        }
        return _SensorParam;

      }
    }

    /// <summary>
    /// Falls back to 1.0 when no parameters were read. Otherwise GetEmissivity applies its own rule
    /// that turns zero into one.
    /// </summary>
    private Double? Emissivity
    {
      get
      {
        if (_Params != null)
        {
          return _Params.GetEmissivity;
        }
        return 1.0F;
      }
    }

    #endregion

    #region Methods
    public override NodeBase CreateUAS3Node()
    {
      try
      {

        NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
        // As with the dynamic point, the cached _SensorParam field is used, so SensorParam must
        // have been read first. The created node is stored for UAS3Node and Skip.
        _UAS3Node = _NodeManager.CreateCategory(Guid.Parse(tagid), 0, name, 0, _SensorParam.SoftId, null, null, null,
          (int?)this.GetSortOrder, Emissivity, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, false);

        return _UAS3Node;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }
    #endregion
  }
}
