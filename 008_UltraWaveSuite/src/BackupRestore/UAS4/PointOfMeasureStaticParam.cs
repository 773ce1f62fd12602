/*
 * Holds a static point's parameters as XML strings and parses the point id and the emissivity on
 * demand.
 */
namespace UltraWave_Suite.BackupRestore.UAS4
{
  #region using

  using System;
  
  #endregion

  public class PointOfMeasureStaticParam : UAS4Entity
  {

    #region Fields
    private String _pointofmeasurestatic;
    private String _emissivity;
    #endregion


    #region Properties
    public Int32? GetPointOfMeasureStatic
    {
      get
      {
        return ParseInt(pointofmeasurestatic);
      }
    }


    public String pointofmeasurestatic
    {
      get { return _pointofmeasurestatic; }
      set { _pointofmeasurestatic = value; }
    }

    public string Emissivity
    {
      get { return _emissivity; }
      set { _emissivity = value; }
    }

    public Double? GetEmissivity
    {
      get
      {
        Double? Emissivity = ParseDouble(_emissivity);
        // A parsed 0 becomes 1.0. A null parse result stays null, because null == 0 is false.
        if (Emissivity == 0.0F)
        {
          Emissivity = 1.0F;
        }
        return Emissivity;
      }
    }
    #endregion
  }
}
