/*
 * Creates, validates, converts, saves, restores, updates, deletes and retrieves sensor
 * measurements, and sits between the Windows Forms screens and MeasurementDataAccess. Each
 * instance is bound to a sensor group held in _CurrentType. Most constructors also bind it to one
 * category node, whose ID is kept as a nullable int and as a one-element string array for list
 * queries. Save and update paths run ValidateMeasurement, then unit conversion by sensor group,
 * then a plain or an attach write. Restore paths skip validation and conversion and first test for
 * an existing row by category, prime value, time, sensor group and instrument serial. Most
 * single-record reads are wrapped in MainForm.WaitMutex and ReleaseMutex under a per-method name,
 * and the static helpers build their own data access object instead of using the instance field.
 */
#region Using Directives

using System;
using System.Data;
using System.Text;
using Npgsql;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using System.Collections.Generic;
using UltraWave_Suite.Node;
using UltraWave_Suite.Operator;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.TimeManagement;

#endregion

namespace UltraWave_Suite.Measurement
{
    /// <summary>
    /// This will handle all the functions and their logic regarding Measurement
    /// </summary>
    public partial class MeasurementBusinessLogic
    {
        #region Public Member Variables

        /// <summary>
        /// Returns MeasurementNode object whose Category ID must have
        /// been specified in the constructor for this object to exist.
        /// </summary>
        public MeasurementNode MeasurementNode
        {
            // Null when the instance came from the parameterless or the sensor-group-only
            // constructor, because only the category constructors assign _Category; code reading
            // MeasurementNode.CategoryDetail must allow for that.
            get { return _Category; }
        }

        #endregion

        #region Private Member Variables
        /// <summary>
        /// Resource Manager
        /// </summary>
        System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.Measurement.MeasurementStrings", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Current sensor type
        /// </summary>
        SensorBusinessLogic.SensorGroups _CurrentType;

        /// <summary>
        /// Current categor ID of the measurement
        /// </summary>
        int? _CategoryID;

        /// <summary>
        /// Object of Pg_DataAccess
        /// </summary>
        MeasurementDataAccess _DataAccess = new MeasurementDataAccess();

        /// <summary>
        /// Property to hold the CategoryID
        /// </summary>
        List<string> _CategoryIDs = new List<string>();

        /// <summary>
        /// Array of status for retrieving the measurement data
        /// </summary>
        string[] _CategoryIDsString;

        /// <summary>
        /// Property to hold Category
        /// </summary>
        MeasurementNode _Category;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// Use for operations that do not need current type.
        /// For instance initialize table, dangerously high measurements etc.
        /// </summary>
        public MeasurementBusinessLogic()
        {
            // Leaves _Category, _CategoryID and _CategoryIDsString unset, so category-bound calls
            // see no category. The date-and-value SaveMeasurement returns false at once, and
            // IsMeasurementExists passes category 0, because Convert.ToInt32 on a null nullable
            // int gives 0.
            _CurrentType = SensorBusinessLogic.SensorGroups.None;
        }

        /// <summary>
        /// Overloaded constructor that initializes the current measurmenent type.
        /// </summary>
        /// <param name="MeasurementType"></param>
        public MeasurementBusinessLogic(SensorBusinessLogic.SensorGroups MeasurementType)
        {
            // Sets only the sensor group and loads no category, so the limits of the parameterless
            // constructor apply. Type-driven calls such as CreateMeasurement, ValidateMeasurement
            // and the ID-based reads use the given group.
            _CurrentType = MeasurementType;
        }

        /// <summary>
        /// overloaded constructor, which accepts as measurement category
        /// </summary>
        /// <param name="CategoryID"></param>
        public MeasurementBusinessLogic(int CategoryID)
        {
            // The category is looked up through NodeBusinessLogic, and the constructor fails at
            // once rather than building an object whose sensor group cannot be known.
            NodeBusinessLogic Nbl = new NodeBusinessLogic();
            _Category = Nbl.RetrieveCategory(CategoryID, false);

            // The checks run left to right and stop at the first null, so a missing category,
            // detail or sensor all reach the same exception instead of a NullReferenceException.
            if (_Category == null || _Category.CategoryDetail == null ||
                _Category.CategoryDetail.CategorySensor == null)
            {
                // The message text is read from the MeasurementStrings resources in
                // BLShared.CurrentUICulture; the second and third arguments name the class and the
                // method.
                throw new GARRALIAException(_ResManager.GetString("String17", BLShared.CurrentUICulture),
                    "MeasurementBusinessLogic", "MeasurementBusinessLogic(int CategoryID)");
            }

            // The sensor group comes from the sensor attached to the category, so every later
            // type-driven call on this instance targets that sensor's measurement kind.
            _CurrentType = _Category.CategoryDetail.CategorySensor.SensorGroupType;
            _CategoryID = CategoryID;
            // A category ID of 42 becomes the list ["42"] and the array ["42"]; the array is what
            // the filtered extended-ultrasound query receives.
            _CategoryIDs = new List<string>();
            _CategoryIDs.Add(CategoryID.ToString());
            _CategoryIDsString = _CategoryIDs.ToArray();
        }

        /// <summary>
        /// Overloaded constructor to create the measurements based on the node type
        /// </summary>
        /// <param name="CurrentCategory"></param>
        public MeasurementBusinessLogic(MeasurementNode CurrentCategory)
        {
            // The node is used as given: CurrentCategory and its CategoryDetail must be non-null,
            // because only CategorySensor is tested before it is read.
            _Category = CurrentCategory;
            if (_Category.CategoryDetail.CategorySensor == null)
            {
                throw new GARRALIAException(_ResManager.GetString("String17", BLShared.CurrentUICulture),
                    "MeasurementBusinessLogic", "MeasurementBusinessLogic(int CategoryID)");
            }

            _CurrentType = CurrentCategory.CategoryDetail.CategorySensor.SensorGroupType;
            _CategoryID = CurrentCategory.NodeID;
            _CategoryIDs = new List<string>();
            // NodeID is a nullable int here, and .Value throws InvalidOperationException when it
            // is null, so the node must already carry an ID.
            _CategoryIDs.Add(CurrentCategory.NodeID.Value.ToString());
            _CategoryIDsString = _CategoryIDs.ToArray();
        }

        /// <summary>
        /// Overloaded constructor to make use of measurement types
        /// </summary>
        /// <param name="CategoryID"></param>
        /// <param name="MeasurementType"></param>
        public MeasurementBusinessLogic(int CategoryID, SensorBusinessLogic.SensorGroups MeasurementType)
        {
            // The category is still loaded and must have a sensor, although its sensor group is
            // not used afterwards.
            NodeBusinessLogic Nbl = new NodeBusinessLogic();
            _Category = Nbl.RetrieveCategory(CategoryID, false);

            if (_Category == null || _Category.CategoryDetail == null ||
                _Category.CategoryDetail.CategorySensor == null)
            {
                throw new GARRALIAException(_ResManager.GetString("String17", BLShared.CurrentUICulture),
                    "MeasurementBusinessLogic",
                    "MeasurementBusinessLogic(int CategoryID, SensorBusinessLogic.SensorGroups MeasurementType)");
            }

            _CategoryID = CategoryID;
            // The caller's MeasurementType replaces the group the category's sensor would give, so
            // a category can be handled as another measurement kind.
            _CurrentType = MeasurementType;
            _CategoryIDs = new List<string>();
            _CategoryIDs.Add(CategoryID.ToString());
            _CategoryIDsString = _CategoryIDs.ToArray();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This will check the current sensor type and based on the sensor type
        /// performs the specific validation for the measurement object.
        /// </summary>
        /// <param name="CurrentMeasurement"></param>
        /// <returns></returns>
        private bool ValidateMeasurement(MeasurementBase CurrentMeasurement)
        {
            // Returns true unless three things hold: the current type is one of the three extended
            // groups, the measurement carries an attached wave file, and that file's IsValid
            // returns false. A measurement of another class, or one with no wave file, passes. On
            // failure a modal error box is shown before false is returned.
            try
            {
                bool _Status = true;

                // Acoustic and ultrasound extended both use ExtendedMeasurement, matching the
                // class CreateMeasurement builds for these two groups.
                if (_CurrentType == SensorBusinessLogic.SensorGroups.Acoustic_Extended ||
                    _CurrentType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
                {
                    ExtendedMeasurement _Measurement = CurrentMeasurement as ExtendedMeasurement;
                    if ((_Measurement != null) && (_Measurement.AttachedWaveFile != null))
                    {
                        if (!_Measurement.AttachedWaveFile.IsValid())
                        {
                            //if the wave file is invalid, prompt a message to the user
                            System.Windows.Forms.MessageBox.Show(
                                _ResManager.GetString("String11", BLShared.CurrentUICulture),
                                _ResManager.GetString("String12", BLShared.CurrentUICulture),
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Error);
                            _Status = false;
                        }
                    }
                }
                else if (_CurrentType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                {
                    // The as-cast yields null for a measurement of any other class, and the next
                    // check treats that as nothing to validate.
                    AcceleroDynamicMeasurement _Measurement = CurrentMeasurement as AcceleroDynamicMeasurement;
                    if ((_Measurement != null) && (_Measurement.AttachedWaveFile != null))
                    {
                        if (!_Measurement.AttachedWaveFile.IsValid())
                        {
                            //if the wave file is invalid, prompt a message to the user
                            System.Windows.Forms.MessageBox.Show(
                                _ResManager.GetString("String11", BLShared.CurrentUICulture),
                                _ResManager.GetString("String12", BLShared.CurrentUICulture),
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Error);
                            _Status = false;
                        }
                    }
                }

                // Basic, RPM, mass-flow, temperature and humidity groups never reach a check, so
                // they always validate as true.
                return _Status;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This will create all the neccessary tables and views (and will try to
        /// create sample views too. 
        /// </summary>
        /// <returns></returns>
        public bool InitializeMeasurement()
        {
            try
            {
                // Returns true, or lets the exception from CreateDatabaseObjects escape; it never
                // returns false.
                _DataAccess.CreateDatabaseObjects();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets all the mandatory constraints
        /// </summary>
        /// <returns></returns>
        public static List<TableConstraint> GetAllMandatoryConstraints()
        {
            try
            {
                // Static, so it builds its own MeasurementDataAccess instead of using an instance
                // field. Any failure is rethrown as GARRALIAException carrying only the original
                // message text.
                MeasurementDataAccess _DataAccess = new MeasurementDataAccess();
                return _DataAccess.GetAllMandatoryConstraints();
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message,
                    "MeasurementBusinessLogic", "public static GetAllMandatoryConstraints()");
            }
        }

        /// <summary>
        /// Updates the measurement database objects for the given version
        /// </summary>
        /// <param name="CurrentVersion"></param>
        /// <returns></returns>
        public static bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            try
            {
                // Uses the same pattern as GetAllMandatoryConstraints: a fresh data access object,
                // the version passed straight through, and failures rewrapped with just their
                // message.
                MeasurementDataAccess _DataAccess = new MeasurementDataAccess();
                return _DataAccess.VersionUpdate(CurrentVersion);
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message,
                    "MeasurementBusinessLogic", "public static bool VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)");
            }
        }

        /// <summary>
        /// This will check whether a measurement was taken in manual mode
        /// </summary>
        /// <param name="MeasurementID"></param>
        /// <returns></returns>
        public bool IsManualMeasurement(int MeasurementID)
        {
            bool _Result = false;
            try
            {
                // The query runs only when WaitMutex returns true; otherwise false is returned.
                // The finally block calls ReleaseMutex with the same name on every path, including
                // a failed wait and an exception.
                if (MainForm.WaitMutex("MeasurementBusinessLogic.IsManualMeasurement"))
                {
                    // The sensor group goes along with the ID so the data layer can look in the
                    // storage for this measurement kind.
                    _Result = _DataAccess.IsManualMeasurement(MeasurementID, _CurrentType);
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message,
                    "MeasurementBusinessLogic", "IsManualMeasurement(int MeasurementID)");
            }
            finally
            {
                MainForm.ReleaseMutex("MeasurementBusinessLogic.IsManualMeasurement");
            }
            return _Result;
        }

        /// <summary>
        /// returns the sensitivity for this measurement
        /// </summary>
        /// <param name="MeasurementID"></param>
        /// <returns></returns>
        public double? RetrieveSensitivity(int MeasurementID)
        {
            // Stays null when the wait does not succeed or the data layer has no value, so callers
            // must handle a missing sensitivity.
            double? _Result = null;
            try
            {
                if (MainForm.WaitMutex("MeasurementBusinessLogic.RetrieveSensitivity"))
                {
                    _Result = _DataAccess.RetrieveSensitivity(MeasurementID, _CurrentType);
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message,
                    "MeasurementBusinessLogic", "RetrieveSensitivity(int MeasurementID)");
            }
            finally
            {
                MainForm.ReleaseMutex("MeasurementBusinessLogic.RetrieveSensitivity");
            }
            return _Result;
        }

        /// <summary>
        /// Default save measurement which will just set teh date time of the measurement
        /// </summary>
        /// <param name="CurrentMeasurement"></param>
        /// <returns></returns>
        public bool SaveMeasurement(MeasurementBase CurrentMeasurement)
        {
            // Performs a plain (non-attach) save with unit conversion on. Only this overload
            // writes the new ID back onto the measurement and notifies
            // IntervalComplianceBusinessLogic. A validation failure or a handled save error comes
            // back as a null ID and so as false.
            int? MeasurementID = SaveMeasurementAndRetrieveLastID(CurrentMeasurement, false, true);
            if (MeasurementID.HasValue)
            {
                CurrentMeasurement.MeasurementID = MeasurementID;
                // Runs after the ID is set, so the compliance logic receives a measurement that
                // already has its database ID.
                IntervalComplianceBusinessLogic.OnMeasurementSaved(CurrentMeasurement);
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method will create a measurement object based on the current measurement type
        /// </summary>
        /// <returns></returns>
        private MeasurementBase CreateMeasurement()
        {
            // Maps the sensor group to the measurement class to fill; pairs such as
            // Ultrasound_Basic and Acoustic_Basic share a class. None, or any group not listed,
            // yields a plain MeasurementBase.
            switch (_CurrentType)
            {
                case SensorBusinessLogic.SensorGroups.RPM:
                    return new RPMMeasurement();

                case SensorBusinessLogic.SensorGroups.MassFlow:
                    return new MFLMeasurement();

                case SensorBusinessLogic.SensorGroups.Tempreture:
                    return new TemperatureMeasurement();

                case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                    return new BasicMeasurement();

                case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                    return new HumidityMeasurement();

                case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                    return new AcceleroStaticMeasurement();

                case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                case SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                    return new ExtendedMeasurement();

                case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                    return new AcceleroDynamicMeasurement();
            }
            return new MeasurementBase();
        }

        /// <summary>
        /// This will create a measurement object of the current type from the given
        /// date and value and save it, unless such a measurement already exists.
        /// </summary>
        /// <param name="MeasureDate"></param>
        /// <param name="MeasureValue"></param>
        /// <param name="IsAttach"></param>
        /// <param name="IsManual"></param>
        /// <param name="instSerial"></param>
        /// <returns></returns>
        public bool SaveMeasurement(DateTime MeasureDate, double MeasureValue, 
            bool IsAttach, bool IsManual, int? instSerial)
        {
            // Without a loaded category there is no sensor to attach, so instances from the first
            // two constructors always get false.
            if (_Category == null)
                return false;

            // A row counts as present when category, prime value, date, sensor group and
            // instrument serial all match. In that case nothing is written and true is returned,
            // so a repeated reading is not saved a second time.
            if (!_DataAccess.IsMeasurementExists(Convert.ToInt32(_CategoryID), MeasureValue, 
                MeasureDate, _CurrentType, instSerial))
            {
                // The object's class follows the current sensor group, so a Tempreture instance
                // fills a TemperatureMeasurement and a Humidity_Temperature instance fills a
                // HumidityMeasurement.
                MeasurementBase CurrentMeasurement = CreateMeasurement();
                OperatorBusinessLogic MyOperatorBL = new OperatorBusinessLogic();

                CurrentMeasurement.CategoryID = _CategoryID;
                // A manual entry is recorded in the status flag; any other reading gets Normal.
                CurrentMeasurement.MeasurementSatus = (IsManual == true) ? MeasurementStatusFlag.ManuallyEntered : MeasurementStatusFlag.Normal;
                CurrentMeasurement.Sensor = _Category.CategoryDetail.CategorySensor;
                CurrentMeasurement.MeasuredDateTime = MeasureDate;
                CurrentMeasurement.MeasuredPrimeValue = MeasureValue;
                // The operator is always the default operator from OperatorBusinessLogic, whoever
                // made the reading.
                CurrentMeasurement.Operator = MyOperatorBL.RetrieveDefaultOperator();
                CurrentMeasurement.InstrumentSerial = instSerial;
                // Goes through the two-argument overload, which neither writes the new ID back nor
                // notifies IntervalComplianceBusinessLogic, unlike the single-argument
                // SaveMeasurement.
                return SaveMeasurement(CurrentMeasurement, IsAttach);
            }
            // if measurement exists, then consider this as attached
            return true;
        }

        /// <summary>
        /// This will call the attach measurement, if it true,
        /// else will call the save measurement
        /// </summary>
        /// <param name="CurrentMeasurement"></param>
        /// <param name="IsAttach"></param>
        /// <returns></returns>
        public bool SaveMeasurement(MeasurementBase CurrentMeasurement, bool IsAttach)
        {
            int? MeasurementID = null;
            try
            {
                // Unit conversion is always requested here. Errors inside the save are already
                // handled there; anything that still escapes is logged at Error level and turned
                // into false.
                MeasurementID = SaveMeasurementAndRetrieveLastID(CurrentMeasurement, IsAttach, true);
                if (MeasurementID.HasValue)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
                return false;
            }
        }

        /// <summary>
        /// This will call the attach measurement, if it true,
        /// else will call the save measurement
        /// </summary>
        /// <param name="CurrentMeasurement"></param>
        /// <param name="IsAttach"></param>
        /// <returns></returns>
        public int? SaveMeasurementAndRetrieveLastID(MeasurementBase CurrentMeasurement, bool IsAttach, bool needUnitConversion)
        {
            // Returns the new ID, or null when validation fails, when the data layer gives no ID,
            // or when an exception occurs. An exception's full text is shown in a message box
            // rather than thrown. Passing false for needUnitConversion stores the values exactly
            // as given.
            int? MeasurementID = null;
            try
            {
                if (ValidateMeasurement(CurrentMeasurement))
                {
                    if (needUnitConversion)
                    {
                        // Conversion is chosen by sensor group. Temperature converts the whole
                        // measurement, humidity converts only its prime value, and both
                        // accelerometer groups convert acceleration and then velocity; every other
                        // group is stored unconverted.
                        if (_CurrentType == SensorBusinessLogic.SensorGroups.Tempreture)
                        {
                            ConvertTemperatureValue(CurrentMeasurement, true);
                        }
                        else if (_CurrentType == SensorBusinessLogic.SensorGroups.Humidity_Temperature)
                        {
                            HumidityMeasurement _Measurement = CurrentMeasurement as HumidityMeasurement;
                            // Only the temperature prime value is converted here; the relative
                            // humidity is left as it is. A missing prime value is skipped rather
                            // than converted.
                            if (_Measurement.MeasuredPrimeValue.HasValue)
                            {
                                // The converted value is written into the object the caller
                                // passed, since the as-cast returns the same reference, so the
                                // caller holds converted values afterwards.
                                _Measurement.MeasuredPrimeValue = 
                                    ConvertTemperatureValue(_Measurement.MeasuredPrimeValue.Value, true);
                            }
                        }
                        else if (_CurrentType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic ||
                            _CurrentType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                        {
                            // Basic and extended accelerometer measurements are both handed to the
                            // converters as AcceleroStaticMeasurement, with acceleration converted
                            // before velocity.
                            ConvertAccelerationValue(CurrentMeasurement as AcceleroStaticMeasurement, true);
                            ConvertVelocityValue(CurrentMeasurement as AcceleroStaticMeasurement, true);
                        }
                    }

                    // Attach saves go through AttachAndSaveMeasurement and plain saves through
                    // SaveMeasurement; both return a nullable ID.
                    if (IsAttach)
                    {
                        MeasurementID = _DataAccess.AttachAndSaveMeasurement(CurrentMeasurement, _CurrentType);
                    }
                    else
                    {
                        MeasurementID = _DataAccess.SaveMeasurement(CurrentMeasurement, _CurrentType);
                    }
                }
                return MeasurementID;
            }
            catch (Exception ex)
            {
                // Errors are shown, not thrown, so callers learn of a failure only through the
                // null ID, since the assignment never happens when the save call itself throws.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                return MeasurementID;
            }
        }

        /// <summary>
        /// Writes a status-only row flagged NotCollected for the category behind the given view at
        /// the given time and returns its ID; errors are rethrown as GARRALIAException.
        /// </summary>
        public static int? SaveDataNotCollectedMeasurement(UltraWave_Suite.Views.TreeView.CategoryView _CatView, DateTime MeasureDateTime)
        {
            try
            {
                MeasurementDataAccess _DataAccess = new MeasurementDataAccess();
                return _DataAccess.SaveSpecialMeasurement(_CatView, MeasureDateTime, MeasurementStatusFlag.NotCollected);
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message,
                    "MeasurementBusinessLogic", "SaveDataNotCollectedMeasurement");
            }
        }

        /// <summary>
        /// Works like SaveDataNotCollectedMeasurement but uses the BackToOperation flag, so both
        /// special rows go through one data access method.
        /// </summary>
        public static int? SaveBackToOperationMeasurement(UltraWave_Suite.Views.TreeView.CategoryView _CatView, DateTime MeasureDateTime)
        {
            try
            {
                MeasurementDataAccess _DataAccess = new MeasurementDataAccess();
                return _DataAccess.SaveSpecialMeasurement(_CatView, MeasureDateTime, MeasurementStatusFlag.BackToOperation);
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message,
                    "MeasurementBusinessLogic", "SaveDataNotCollectedMeasurement");
            }
        }

        /// <summary>
        /// Passes the view and measurement ID straight to the data layer and returns its result;
        /// exceptions are rewrapped with only their message.
        /// </summary>
        public static bool FixBackToOperationAlarmLevel(UltraWave_Suite.Views.TreeView.CategoryView _CtView, int _MeasurementID)
        {
            try
            {
                MeasurementDataAccess _DataAccess = new MeasurementDataAccess();
                return _DataAccess.FixBackToOperationAlarmLevel(_CtView, _MeasurementID);
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message,
                    "MeasurementBusinessLogic", "SaveDataNotCollectedMeasurement");
            }
        }

        /// <summary>
        /// This will update the entire parent category which a measurement belongs to
        /// </summary>
        /// <param name="ParentID"></param>
        /// <param name="MeasureIDs"></param>
        /// <returns></returns>
        public bool UpdateMeasurementParent(int NewParentID, int OldParentID, List<string> MeasureIDs)
        {
            try
            {
                // The IDs arrive as strings and are moved from OldParentID to NewParentID in the
                // storage for the current sensor group, with no validation or conversion.
                return _DataAccess.UpdateMeasurementParent(
                    NewParentID, OldParentID, MeasureIDs, _CurrentType);
            }

            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message,
                    "MeasurementBusinessLogic", "UpdateMeasurementParent(int ParentID, List<string> MeasureIDs)");
            }
        }

        /// <summary>
        /// overloaded method can be called for single measurement update
        /// </summary>
        /// <param name="CurrentMeasurement"></param>        
        /// <returns></returns>
        public bool UpdateMeasurement(MeasurementBase CurrentMeasurement)
        {
            // Shortcut for a plain, non-attach update.
            return UpdateMeasurement(CurrentMeasurement, false);
        }

        /// <summary>
        /// Updates a specified measurement. If the attach flag is true,
        /// then it would call the corresponding update attach db method to execute
        /// an attach update for the measurement
        /// </summary>
        /// <param name="CurrentMeasurement"></param>
        /// <param name="IsAttach"></param>
        /// <returns></returns>
        public bool UpdateMeasurement(MeasurementBase CurrentMeasurement, bool IsAttach)
        {
            // Follows the save path, but always converts units because there is no flag to skip
            // conversion. A failed validation leaves Status false, and any exception is shown in a
            // message box and reported as false.
            bool Status = false;
            try
            {
                if (ValidateMeasurement(CurrentMeasurement))
                {
                    if (_CurrentType == SensorBusinessLogic.SensorGroups.Tempreture)
                    {
                        ConvertTemperatureValue(CurrentMeasurement, true);
                    }
                    else if (_CurrentType == SensorBusinessLogic.SensorGroups.Humidity_Temperature)
                    {
                        HumidityMeasurement _Measurement = CurrentMeasurement as HumidityMeasurement;
                        if (_Measurement.MeasuredRelativeHumidityValue.HasValue)
                        {
                            _Measurement.MeasuredPrimeValue = ConvertTemperatureValue(_Measurement.MeasuredPrimeValue.Value, true);
                        }
                    }
                    else if (_CurrentType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic ||
                        _CurrentType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                    {
                        ConvertAccelerationValue(CurrentMeasurement as AcceleroStaticMeasurement, true);
                        ConvertVelocityValue(CurrentMeasurement as AcceleroStaticMeasurement, true);
                    }
                    // Attach updates go through AttachAndUpdateMeasurement and plain ones through
                    // UpdateMeasurement; the data layer's boolean is returned as it is.
                    if (IsAttach)
                    {
                        Status = _DataAccess.AttachAndUpdateMeasurement(CurrentMeasurement, _CurrentType);
                    }
                    else
                    {
                        Status = _DataAccess.UpdateMeasurement(CurrentMeasurement, _CurrentType);
                    }
                }
                return Status;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Checks if the specified measurement exists
        /// </summary>
        /// <param name="PrimeValue"></param>
        /// <param name="MeasureDate"></param>
        /// <returns></returns>
        public bool IsMeasurementExists(double PrimeValue, DateTime MeasureDate, int? DeviceSerialNumber)
        {
            // Uses the same duplicate test as the date-and-value save: category, prime value,
            // date, sensor group and device serial. With no category loaded, the category passed
            // is 0.
            return _DataAccess.IsMeasurementExists(Convert.ToInt32(_CategoryID),
                PrimeValue, MeasureDate, _CurrentType, DeviceSerialNumber);
        }

        /// <summary>
        /// This will basically create a measurement in the destination setup.
        /// </summary>
        /// <param name="CurrentMeasurement"></param>
        /// <param name="UpdateIfExists"></param>
        /// <returns></returns>
        public bool RestoreMeasurement(MeasurementBase CurrentMeasurement, bool UpdateIfExists)
        {
            // Copies a measurement into this setup. Values are written as given, with no
            // validation and no unit conversion, and always through the attach methods. Returns
            // true when a row was inserted or an existing row's ID was found, and false otherwise;
            // errors are logged, not thrown.
            int? MeasurementID = null;

            try
            {
                if (CurrentMeasurement != null)
                {
                    if (!_DataAccess.IsMeasurementExists(Convert.ToInt32(_CategoryID),
                        Convert.ToDouble(CurrentMeasurement.MeasuredPrimeValue), CurrentMeasurement.MeasuredDateTime, 
                        _CurrentType, CurrentMeasurement.InstrumentSerial))
                    {
                        string strLog = "Measurement does not exist. Inserting measurement \n" + CurrentMeasurement.ToString();
                        Log.Instance.LogMsg(strLog, Log.Level.Verbose);
                        MeasurementID = _DataAccess.AttachAndSaveMeasurement(CurrentMeasurement, _CurrentType);
                    }
                    else if (UpdateIfExists)
                    {
                        // We will need measurement ID to procee further
                        MeasurementID = _DataAccess.GetMeasurementID(Convert.ToInt32(_CategoryID),
                            Convert.ToDouble(CurrentMeasurement.MeasuredPrimeValue), CurrentMeasurement.MeasuredDateTime,
                            _CurrentType, CurrentMeasurement.InstrumentSerial);

                        if (MeasurementID != null)
                        {
                            string strLog = "Measurement exists with ID - " + MeasurementID.ToString() +
                                ". Updating measurement \n" + CurrentMeasurement.ToString();
                            Log.Instance.LogMsg(strLog, Log.Level.Verbose);

                            // The found ID is set on the object before the update so the data
                            // layer targets that row. The update's own boolean is not checked, so
                            // finding the ID is enough for true.
                            CurrentMeasurement.MeasurementID = MeasurementID;
                            _DataAccess.AttachAndUpdateMeasurement(CurrentMeasurement, _CurrentType);
                        }
                        else
                        {
                            string strLog = "Measurement exists but ID returns as null. Insert/Update failed. \n" + CurrentMeasurement.ToString();
                            Log.Instance.LogMsg(strLog, Log.Level.Verbose);
                        }
                    }
                    else
                    {
                        // When the row exists and no update is requested, the case is logged at
                        // Verbose level and MeasurementID stays null, so the method returns false
                        // even though the data is present.
                        string strLog = "Measurement exists. Ignore update, since update is not requested. \n" + CurrentMeasurement.ToString();
                        Log.Instance.LogMsg(strLog, Log.Level.Verbose);
                    }
                    if (MeasurementID != null)
                    {
                        return true;
                    }
                    return false;
                }
                else
                {
                    // A null measurement is logged at Error level and reported as false instead of
                    // throwing.
                    string strLog = "Measurement passed to restore is null. Skip restore.";
                    Log.Instance.LogMsg(strLog, Log.Level.Error);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The measurement's ToString goes into the log so the entry shows which record
                // failed.
                string strLog = "Error occured while trying to restore measurement \n" + CurrentMeasurement.ToString() + "\n";
                strLog += "Error - " + ex.Message;
                Log.Instance.LogMsg(strLog, Log.Level.Error);
                return false;
            }
        }

        /// <summary>
        /// This will basically create a measurement in the destination setup.
        /// </summary>
        /// <param name="CurrentMeasurement"></param>
        /// <param name="UpdateIfExists"></param>
        /// <returns></returns>
        public bool RestoreMeasurement(MeasurementBase CurrentMeasurement, bool UpdateIfExists, Statistics Counter)
        {
            // Variant that also counts inserts in Counter. Returns true for an insert that yields
            // an ID, the update result when the row exists and UpdateIfExists is set, and false
            // when the row exists and no update is asked for. Errors are shown in a message box.
            bool MeasureExists = false;
            try
            {
                if (!_DataAccess.IsMeasurementExists(Convert.ToInt32(_CategoryID), 
                    Convert.ToDouble(CurrentMeasurement.MeasuredPrimeValue), CurrentMeasurement.MeasuredDateTime, 
                    _CurrentType, CurrentMeasurement.InstrumentSerial))
                {
                    int? MeasurementID = _DataAccess.AttachAndSaveMeasurement(CurrentMeasurement, _CurrentType);
                    // The counter is raised as soon as the insert call returns, before its ID is
                    // checked; an insert yielding null falls through to return false.
                    Counter.NewMeasurements++;
                    if (MeasurementID != null)
                    {
                        return true;
                    }
                }
                else if (UpdateIfExists)
                {
                    // Unlike the two-argument overload, no ID is looked up here; the object goes
                    // to the update exactly as it came in.
                    MeasureExists = _DataAccess.AttachAndUpdateMeasurement(CurrentMeasurement, _CurrentType);
                }
                return MeasureExists;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// This will save the measurement if it does not exist yet and return its ID,
        /// otherwise it returns the ID already held by the measurement.
        /// </summary>
        /// <param name="CurrentMeasurement"></param>
        /// <returns></returns>
        public int? RestoreMeasurementAndRetrieveLastID(MeasurementBase CurrentMeasurement)
        {
            // For an existing row the ID is not looked up: the ID already on the object is
            // returned, which is null if the object has none. No validation or conversion is done.
            int? MeasurementID = null;
            try
            {
                double? CurrentValue = null;
                CurrentValue = CurrentMeasurement.MeasuredPrimeValue;
                // Uses the same existence test and null-to-0.0 value handling as
                // RestoreMeasurement.
                if (!_DataAccess.IsMeasurementExists(Convert.ToInt32(_CategoryID),
                    Convert.ToDouble(CurrentValue), CurrentMeasurement.MeasuredDateTime, 
                    _CurrentType, CurrentMeasurement.InstrumentSerial))
                {
                    MeasurementID = _DataAccess.AttachAndSaveMeasurement(CurrentMeasurement, _CurrentType);
                }
                else
                {
                    MeasurementID = CurrentMeasurement.MeasurementID;
                }

                return MeasurementID;
            }
            catch (Exception ex)
            {
                // Errors are shown and whatever ID was assigned so far is returned, which is null
                // when the insert itself failed.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                return MeasurementID;
            }
        }

        /// <summary>
        /// This will delete the measurement from the table.
        /// This measurement must have been specified in the constructor
        /// for the object to be created.
        /// </summary>
        /// <param name="MeasurementID"></param>
        /// <returns></returns>
        public bool DeleteMeasurement(int MeasurementID, int NodeID)
        {
            // prompt the user with a confirm delete
            if ((System.Windows.Forms.MessageBox.Show(
                _ResManager.GetString("String18",BLShared.CurrentUICulture),
                _ResManager.GetString("String19",BLShared.CurrentUICulture),
                System.Windows.Forms.MessageBoxButtons.YesNo, 
                System.Windows.Forms.MessageBoxIcon.Question) == 
                System.Windows.Forms.DialogResult.Yes))
            {
                // Only a Yes answer deletes; any other answer returns false with nothing removed.
                return DeleteMeasurementWithoutConfirmation(MeasurementID, NodeID);
            }
            return false;
        }

        /// <summary>
        /// This will delete the measurement from the table.
        /// This measurement must have been specified in the constructor
        /// for the object to be created.
        /// </summary>
        /// <param name="MeasurementID"></param>
        /// <returns></returns>
        public bool DeleteMeasurementWithoutConfirmation(int MeasurementID, int NodeID)
        {
            bool Status = false;
            // The row is deleted for the current sensor group first; wave files, references and
            // the compliance notice follow in that order. Exceptions from any step are not caught
            // here.
            if (_DataAccess.DeleteMeasurement(MeasurementID, _CurrentType))
            {
                // For delete measurement, the files must also be deleted
                // So call delete wave file. However, if the first query fails
                // the control will never reach her.
                _DataAccess.DeleteWaveFile(MeasurementID, NodeID);
                // References are removed after the files, using only the measurement ID.
                DeleteMeasurementReference(MeasurementID);
                // Compliance logic is told last, with both IDs, once the data is gone.
                IntervalComplianceBusinessLogic.MeasurementDeleted(MeasurementID, NodeID);
                Status = true;
            }
            return Status;

        }

        /// <summary>
        /// retrieves the Measurement DateTime Information alone
        /// </summary>
        /// <param name="MeasurementID"></param>
        /// <returns></returns>
        public DateTime RetrieveMeasurementDateTime(int MeasurementID)
        {
            // DateTime.MinValue is returned when the wait does not succeed, so that value marks a
            // read that did not happen.
            DateTime _Date = DateTime.MinValue;
            try
            {
                if (MainForm.WaitMutex("MeasurementBusinessLogic.RetrieveMeasurementDateTime"))
                {
                    _Date = _DataAccess.GetMeasurementDateTime(MeasurementID, _CurrentType);
                }
                return _Date;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MainForm.ReleaseMutex("MeasurementBusinessLogic.RetrieveMeasurementDateTime");
            }
        }

        /// <summary>
        /// returns teh measurement object.
        /// </summary>
        /// <param name="MeasurementID"></param>
        /// <returns></returns>
        public MeasurementBase RetrieveMeasurement(int MeasurementID)
        {
            // Starts as an empty MeasurementBase, so a failed wait returns that empty object
            // rather than null.
            MeasurementBase _Measurement = new MeasurementBase();
            try
            {
                if (MainForm.WaitMutex("MeasurementBusinessLogic.RetrieveMeasurement"))
                {
                    // The data layer chooses the concrete measurement to load from the current
                    // sensor group.
                    _Measurement = _DataAccess.GetMeasurement(MeasurementID, _CurrentType);
                }
                return _Measurement;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MainForm.ReleaseMutex("MeasurementBusinessLogic.RetrieveMeasurement");
            }
        }

        /// <summary>
        /// will retirve the meausrment with out the attached file details
        /// </summary>
        /// <param name="MeasurementID"></param>
        /// <returns></returns>
        public MeasurementBase RetrieveMeasurementBasicDetails(int MeasurementID)
        {
            // Follows RetrieveMeasurement but asks the data layer for the basic details only,
            // without the attached file data.
            MeasurementBase _Measurement = new MeasurementBase();
            try
            {
                if (MainForm.WaitMutex("MeasurementBusinessLogic.RetrieveMeasurementBasicDetails"))
                {
                    _Measurement = _DataAccess.GetBasicDetailsOfMeasurement(MeasurementID, _CurrentType);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MainForm.ReleaseMutex("MeasurementBusinessLogic.RetrieveMeasurementBasicDetails");
            }
            return _Measurement;
        }

        /// <summary>
        /// this will return teh ultrasound measurement
        /// </summary>
        /// <param name="MeasurementID"></param>
        /// <returns></returns>
        public BasicMeasurement RetrieveUltrasoundBasicMeasurement(int MeasurementID)
        {
            // The typed reads share one pattern: an empty object of the target class when the wait
            // fails, otherwise the data layer's result. They pass no sensor group because the
            // method already names the kind.
            BasicMeasurement _Measurement = new BasicMeasurement();
            try
            {
                if (MainForm.WaitMutex("MeasurementBusinessLogic.RetrieveUltrasoundBasicMeasurement"))
                {
                    _Measurement = _DataAccess.GetUltrasoundBasicMeasurement(MeasurementID);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MainForm.ReleaseMutex("MeasurementBusinessLogic.RetrieveUltrasoundBasicMeasurement");
            }
            return _Measurement;
        }

        /// <summary>
        /// this will return the accelero static measurement.
        /// </summary>
        /// <param name="MeasurementID"></param>
        /// <returns></returns>
        public AcceleroStaticMeasurement RetrieveAcceleroStaticMeasurement(int MeasurementID)
        {
            // Returns an empty AcceleroStaticMeasurement when the wait does not succeed.
            AcceleroStaticMeasurement _Measurement = new AcceleroStaticMeasurement();
            try
            {
                if (MainForm.WaitMutex("MeasurementBusinessLogic.RetrieveAcceleroStaticMeasurement"))
                {
                    _Measurement = _DataAccess.GetAcceleroStaticMeasurement(MeasurementID);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MainForm.ReleaseMutex("MeasurementBusinessLogic.RetrieveAcceleroStaticMeasurement");
            }
            return _Measurement;
        }

        /// <summary>
        /// This will retrieve a complete ultrasound measurement
        /// </summary>
        /// <param name="MeasurementID"></param>
        /// <returns></returns>
        public ExtendedMeasurement RetrieveUltrasoundExtendedMeasurement(int MeasurementID)
        {
            // Ultrasound extended reads go through the mutex; the acoustic extended read further
            // down does not.
            ExtendedMeasurement _Measurement = new ExtendedMeasurement();
            try
            {
                if (MainForm.WaitMutex("MeasurementBusinessLogic.RetrieveUltrasoundExtendedMeasurement"))
                {
                    _Measurement = _DataAccess.GetUltrasoundExtendedMeasurement(MeasurementID);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MainForm.ReleaseMutex("MeasurementBusinessLogic.RetrieveUltrasoundExtendedMeasurement");
            }
            return _Measurement;
        }

        /// <summary>
        /// This method will retrieve the extended ultrasound measurment with the filter condition applied
        /// </summary>
        /// <param name="FilterCondition"></param>
        /// <returns></returns>
        public List<ExtendedMeasurement> RetrieveUltrasoundExtendedMeasurement(string FilterCondition)
        {
            // Uses the category array set by the category constructors, so the instance must have
            // been built with a category. The filter string is passed to the data layer unchanged.
            return _DataAccess.GetUltrasoundExtendedMeasurements(_CategoryIDsString, true, true,
                false, true, true, FilterCondition);
        }

        /// <summary>
        /// this will return teh accelero dynamic measurement.
        /// </summary>
        /// <param name="MeasurementID"></param>
        /// <returns></returns>
        public AcceleroDynamicMeasurement RetrieveAcceleroDynamicMeasurement(int MeasurementID)
        {
            // Returns an empty AcceleroDynamicMeasurement when the wait does not succeed, as the
            // other mutex-guarded typed reads do.
            AcceleroDynamicMeasurement _Measurement = new AcceleroDynamicMeasurement();
            try
            {
                if (MainForm.WaitMutex("MeasurementBusinessLogic.RetrieveAcceleroDynamicMeasurement"))
                {
                    _Measurement = _DataAccess.GetAcceleroDynamicMeasurement(MeasurementID);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MainForm.ReleaseMutex("MeasurementBusinessLogic.RetrieveAcceleroDynamicMeasurement");
            }
            return _Measurement;
        }

        /// <summary>
        /// this will return teh acoustic measurement
        /// </summary>
        /// <param name="MeasurementID"></param>
        /// <returns></returns>
        public BasicMeasurement RetrieveAcousticBasicMeasurement(int MeasurementID)
        {
            BasicMeasurement _Measurement = new BasicMeasurement();
            try
            {
                if (MainForm.WaitMutex("MeasurementBusinessLogic.RetrieveAcousticBasicMeasurement"))
                {
                    _Measurement = _DataAccess.GetAcousticBasicMeasurement(MeasurementID);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MainForm.ReleaseMutex("MeasurementBusinessLogic.RetrieveAcousticBasicMeasurement");
            }
            return _Measurement;
        }

        /// <summary>
        /// this will return teh humidity measurement
        /// </summary>
        /// <param name="MeasurementID"></param>
        /// <returns></returns>
        public HumidityMeasurement RetrieveHumidityMeasurement(int MeasurementID)
        {
            // Unlike most typed reads, this one calls the data layer directly without WaitMutex
            // and returns its result as it is.
            return _DataAccess.GetHumidityMeasurement(MeasurementID);
        }

        /// <summary>
        /// this will return teh extende acoustic measurement
        /// </summary>
        /// <param name="MeasurementID"></param>
        /// <returns></returns>
        public ExtendedMeasurement RetrieveAcousticExtendedMeasurement(int MeasurementID)
        {
            // Direct call without the mutex, like RetrieveHumidityMeasurement.
            return _DataAccess.GetAcousticExtendedMeasurement(MeasurementID);
        }

        /// <summary>
        /// this will return teh rpm measurement
        /// </summary>
        /// <param name="MeasurementID"></param>
        /// <returns></returns>
        public RPMMeasurement RetrieveRPMMeasurement(int MeasurementID)
        {
            // Direct call without the mutex, so the result is whatever the data layer returns.
            return _DataAccess.GetRPMMeasurement(MeasurementID);
        }

        /// <summary>
        /// this will return teh temperature measurement
        /// </summary>
        /// <param name="MeasurementID"></param>
        /// <returns></returns>
        public TemperatureMeasurement RetrieveTempretureMeasurement(int MeasurementID)
        {
            // Temperature reads do use the mutex and return an empty TemperatureMeasurement when
            // the wait fails.
            TemperatureMeasurement _Measurement = new TemperatureMeasurement();
            try
            {
                if (MainForm.WaitMutex("MeasurementBusinessLogic.RetrieveTempretureMeasurement"))
                {
                    _Measurement = _DataAccess.GetTemperatureMeasurement(MeasurementID);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MainForm.ReleaseMutex("MeasurementBusinessLogic.RetrieveTempretureMeasurement");
            }
            return _Measurement;
        }

        /// <summary>
        /// Retrieves last measurement for category/node
        /// </summary>
        /// <returns></returns>
        public MeasurementBase RetrieveLastFullMeasurement()
        {
            // Works in two steps: the last measurement of the category supplies an ID, then the
            // typed read for the current sensor group loads the full record. Null comes back when
            // there is no last measurement or the group is None or not listed.
            MeasurementBase _Measurement = null;
            MeasurementBase _pMeasurement = RetrieveLastMeasurement();
            if (_pMeasurement != null)
            {
                switch (_CurrentType)
                {
                    case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                        // The cast to int throws InvalidOperationException if the last measurement
                        // carries no ID.
                        _Measurement = RetrieveAcousticBasicMeasurement((int)_pMeasurement.MeasurementID);
                        break;
                    case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                        _Measurement = RetrieveUltrasoundBasicMeasurement((int)_pMeasurement.MeasurementID);
                        break;
                    case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                        _Measurement = RetrieveAcceleroStaticMeasurement((int)_pMeasurement.MeasurementID);
                        break;
                    case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                        _Measurement = RetrieveHumidityMeasurement((int)_pMeasurement.MeasurementID);
                        break;
                    case SensorBusinessLogic.SensorGroups.Acoustic_Extended:
                        _Measurement = RetrieveAcousticExtendedMeasurement((int)_pMeasurement.MeasurementID);
                        break;
                    case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                        _Measurement = RetrieveUltrasoundExtendedMeasurement((int)_pMeasurement.MeasurementID);
                        break;
                    case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                        _Measurement = RetrieveAcceleroDynamicMeasurement((int)_pMeasurement.MeasurementID);
                        break;
                    case SensorBusinessLogic.SensorGroups.RPM:
                        _Measurement = RetrieveRPMMeasurement((int)_pMeasurement.MeasurementID);
                        break;
                    case SensorBusinessLogic.SensorGroups.Tempreture:
                        _Measurement = RetrieveTempretureMeasurement((int)_pMeasurement.MeasurementID);
                        break;
                    case SensorBusinessLogic.SensorGroups.MassFlow:
                        // Mass-flow is read through RetrieveMassFlowMeasurement. Every branch
                        // reuses a typed read method, so each branch keeps that method's mutex and
                        // empty-object behaviour.
                        _Measurement = RetrieveMassFlowMeasurement((int)_pMeasurement.MeasurementID);
                        break;
                }
            }
            return _Measurement;
        }

        #endregion
    }

}
