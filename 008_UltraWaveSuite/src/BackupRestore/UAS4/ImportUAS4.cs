/*
 * Drives the import of a UAS4 XML export into the current database. Open deserializes the file
 * into a UAS4Data object and hooks the caller's progress callback to it. Start then goes through
 * each plant inside one database transaction: it builds and saves the plant's tree, builds its
 * alarms and saves its measurements, reporting each phase through the step delegate. The static
 * CancelPending flag is checked after every phase and lets another caller stop the loop. Open must
 * run before Start, otherwise Start only closes the connection.
 */
namespace UltraWave_Suite.BackupRestore.UAS4
{
  #region using

  using System;
  using System.IO;
  using System.Xml.Serialization;
  using UltraWave_Suite.Node;
  using UltraWave_Suite.Logger;
  using UltraWave_Suite.SystemReference;
  using UltraWave_Suite.Base_Classes;

  #endregion

  public class ImportUAS4
  {

    #region Statics

    /// <summary>
    /// Shared by all instances. Start resets it to false, then returns early if it is set between
    /// phases.
    /// </summary>
    public static Boolean CancelPending = false;
    public static FileLogger ImportLogger = new FileLogger("import_uas4.log", FileMode.Create);
    #endregion

    #region Delegates / Enum
    public delegate void ProgressTreeNodeDelegate(NodeBusinessLogic.TreeNodeTypes340 _type, Int32 value);
    public delegate void ProgressValueDelegate(double value);
    public delegate void ProgressStepDelegate(ImpotUAS4Step step, Int32 nbStepValue);
    public enum ImpotUAS4Step
    {
      None = -4, CreateDatabase = -3, StartSaveAlarms = -2, StartSaveReadings = -1, ReadXML = 0, CreateDataFolder = 1, BuildTree = 2, SaveTree = 3, SaveAlarms = 4, SaveReadings = 5, Terminate = 6
    }
    #endregion

    #region Fields
    private ProgressStepDelegate m_ProgressStepDelegate;
    private UAS4Data.ProgressDelegate m_OnProgress;
    private NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
    private SysRefBusinessLogic _refManager = new SysRefBusinessLogic();
    private String _FilePath = String.Empty;
    private UAS4Data _UAS4Data;
    private Boolean _ValidateXML;
    private String _CurrentDatabase = String.Empty;

    #endregion

    #region Propeties

    public ProgressStepDelegate p_ProgressStepDelegate
    {
      set
      {
        m_ProgressStepDelegate = value;
      }
      get
      {
        return m_ProgressStepDelegate;
      }
    }
    #endregion

    #region Private method
    /// <summary>
    /// Forwards a phase to the step delegate. None and an unset delegate are ignored, so callers
    /// can report steps without checking first.
    /// </summary>
    private void Step(ImpotUAS4Step progressStep, Int32 nbStepValue)
    {
      if (progressStep != ImpotUAS4Step.None)
      {
        if (m_ProgressStepDelegate != null)
        {
          m_ProgressStepDelegate(progressStep, nbStepValue);
        }
      }
    }
    #endregion

    public ImportUAS4(String filePath, UAS4Data.ProgressDelegate _OnProgress)
    {
      _FilePath = filePath;
      m_OnProgress = _OnProgress;
    }

    #region Public method

    public void Start(String _WaveBasePath)
    {
      try
      {
        // Cleared first so that a cancel left over from an earlier run cannot stop this one.
        ImportUAS4.CancelPending = false;
        if (_UAS4Data != null)
        {
          // Set for the whole import and always reset in the finally block.
          UltraWave_Suite.Sensor.SensorBusinessLogic.ForceRetreiveSensor340 = true;
          // One transaction spans every plant, so a failure in any plant makes the catch block
          // roll all of them back.
          UltraWave_Suite.Database.DAShared.GetDatabase().BeginTransaction();
          foreach (Plant p in _UAS4Data.Plants)
          {
            // Recorded so that CurrentDatabase names the plant being imported while progress
            // callbacks run.
            _CurrentDatabase = p.name;
            // CREATE DATABASE
            Step(ImpotUAS4Step.CreateDatabase, 0);
            Step(ImpotUAS4Step.BuildTree, 0);
            DatabaseNode _rootNode = _UAS4Data.BuildUAS3Database(p);

            // Returning here skips the commit. The finally block still closes the connection and
            // clears the sensor flag.
            if (ImportUAS4.CancelPending || _rootNode == null)
            {
              return;
            }
            // SAVE TREE
            Step(ImpotUAS4Step.SaveTree, 0);
            _NodeManager.SaveEntireDatabase(_rootNode, true);

            if (ImportUAS4.CancelPending)
            {
              return;
            }
            // SAVE ALARMS
            Step(ImpotUAS4Step.SaveAlarms, 0);
            _UAS4Data.BuildAlarms();
            if (ImportUAS4.CancelPending)
            {
              return;
            }
            // SAVE READINGS

            Step(ImpotUAS4Step.SaveReadings, _UAS4Data.NbReadings);
            _UAS4Data.SaveMeasurements(_WaveBasePath);
            if (ImportUAS4.CancelPending)
            {
              return;
            }
          }

          // Reached only when every plant finished without a cancel or an exception.
          UltraWave_Suite.Database.DAShared.GetDatabase().CommitTransaction();

          // END OK
          Step(ImpotUAS4Step.Terminate, 0);
        }
      }
      catch (System.Exception ex)
      {
        // Rolls back, logs, then rethrows as an SDTException that carries only the original
        // message.
        UltraWave_Suite.Database.DAShared.GetDatabase().RollBackTransaction();
        ImportLogger.LogMsg(String.Format("Exception in ImportUAS4.Start() {0}", ex.Message), Log.Level.Error);
        throw new SDTException(ex.Message, "ImportUAS4", "Start()");
      }
      finally
      {
        UltraWave_Suite.Database.DAShared.GetDatabase().CloseConnection();
        UltraWave_Suite.Sensor.SensorBusinessLogic.ForceRetreiveSensor340 = false;
      }

    }

    public void Open()
    {
      XmlSerializer _Serializer = null;
      Stream _FileStream = null;

      try
      {
        _UAS4Data = new UAS4Data();
        _Serializer = new XmlSerializer(_UAS4Data.GetType());
        // FileMode.Open throws if the file is missing; that error, like any serializer error,
        // surfaces as an SDTException.
        _FileStream = new FileStream(_FilePath, FileMode.Open);
        // Replaces the empty instance made above with the deserialized one.
        _UAS4Data = (UAS4Data)_Serializer.Deserialize(_FileStream);
        _FileStream.Close();

        // Attached after deserialization, because the serializer builds a new object that would
        // not keep an earlier subscription.
        _UAS4Data.p_ProgressDelegate += m_OnProgress;

      }
      catch (Exception ex)
      {
        throw new SDTException(ex.Message, "ImportUAS4", "Open()");
      }
    }

    public void ValidateUAS4Data()
    {
      // Requires Open first. The result is kept for the ValidateXML property.
      _ValidateXML = _UAS4Data.ValidateUAS4Tree();
    }
    #endregion

    public int NbEntities
    {
      get
      {
        if (_UAS4Data != null)
        {
          return _UAS4Data.NbEntities;
        }
        return 0;
      }
    }

    public Int32 NbTotalStepsValue
    {
      get
      {
        if (_UAS4Data != null)
        {
          // One step per entity, tree entity, alarm and reading, plus one. For example, 10 + 5 + 3
          // + 20 gives 39. Returns 0 before Open.
          return _UAS4Data.NbEntities + _UAS4Data.NbTreeEntities + _UAS4Data.NbAlarms + _UAS4Data.NbReadings + 1;
        }
        return 0;
      }
    }

    public Boolean ValidateXML
    {
      get { return _ValidateXML; }
    }

    public String CurrentDatabase
    {
      get { return _CurrentDatabase; }
    }
  }
}
