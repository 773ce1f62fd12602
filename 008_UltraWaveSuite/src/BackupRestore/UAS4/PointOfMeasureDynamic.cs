/*
 * A dynamic measurement point from the UAS4 tree that holds its sensor hard id and acquisition
 * parameters and creates the matching measurement category.
 */
namespace UltraWave_Suite.BackupRestore.UAS4
{
  #region using's

  using System;
  using System.Xml.Serialization;
  using UltraWave_Suite.Node;
  using UltraWave_Suite.Sensor;
  using UltraWave_Suite.SystemReference;

  #endregion

  public class PointOfMeasureDynamic : TreeNode
  {
    #region Fields

    private PointOfMeasureDynParam _Params;
    private SensorsParameters340 _SensorParam;
    private String _sensorHardId = String.Empty;

    #endregion

    #region Properties
    [XmlIgnore()]
    public UltraWave_Suite.Node.MeasurementNode UAS3Node
    {
      // Null until CreateUAS3Node has stored a node, and also null if that node is not a
      // MeasurementNode.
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

    public PointOfMeasureDynParam Params
    {
      get { return _Params; }
      set { _Params = value; }
    }

    public SensorsParameters340 SensorParam
    {
      get
      {
        // Looked up by hex id, sample rate and filter, then cached. Params must be set. A null
        // lookup result is tried again on the next read.
        if (_SensorParam == null)
        {
          _SensorParam = SensorsParameters340BusinessLogic.GetSensorParameter340(hardid, _Params.GetSampleRate, _Params.GetFilter);
        }
        return _SensorParam;

      }
    }
    #endregion

    #region Methods
    public override NodeBase CreateUAS3Node()
    {
      try
      {

        NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
        // Reads the _SensorParam field rather than the property, so SensorParam must have been
        // read beforehand. The result is stored for UAS3Node and Skip.
        _UAS3Node = _NodeManager.CreateCategory(Guid.Parse(tagid), null, name, 0, _SensorParam.SoftId, (int?)_Params.GetSampleRate, null,
          (int?)_Params.GetFilter, (int?)this.GetSortOrder, null, (int?)_Params.GetRecordtime,
          (int?)_Params.GetSensivity, null, null, null, null, null, null, null, null, null, null, null, null, null, false);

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
