/*
 * Converts measured values between the units chosen in the system default settings and the values
 * written to the database, and passes through to the data layer to fetch the readings needed to
 * set alarm levels and to archive old measurements. Each conversion reads its unit setting on
 * every call through a new SysConfigBusinessLogic, so a changed setting applies to the next call.
 * InsertToDB true divides by a BLShared factor and false multiplies by it, so a value converted
 * with true and then with false comes back unchanged while the setting stays the same. An empty
 * setting or a unit that no branch names returns the input as is. Failures are rethrown as
 * GARRALIAException with the original message, except in archiving.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Globalization;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using System.Data;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;


using UltraWave_Suite.Node;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Event;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.MeasurementParameter;
using UltraWave_Suite.Views.Measurement;
using UltraWave_Suite.Views.TreeView;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Measurement
{
    public partial class MeasurementBusinessLogic
    {
        #region resources
        /// <summary>
        /// Built once per type from the executing assembly and shared by every instance, so all
        /// alarm string lookups go through this one resource manager.
        /// </summary>
        static ResourceManager _ResManagerAlarmStrings = new ResourceManager("UltraWave_Suite.Alarm.AlarmStrings", System.Reflection.Assembly.GetExecutingAssembly());
        #endregion
        #region Statements
        /// <summary>
        /// Each member has an explicit number, so casting to or from int gives the same value even
        /// if the members are reordered.
        /// </summary>
        public enum MeasurementStatusFlag
        {
            Normal = 0,
            ManuallyEntered = 1,
            NotCollected = 2,
            BackToOperation = 3
            
        }
        #endregion

        #region Member fields
        /// <summary>
        /// Static lists, so they are shared by all MeasurementBusinessLogic instances and stay null
        /// until something assigns them.
        /// </summary>
        static List<MeasurementBase> _Measurements = null;
        static List<MeasurementView> _MeasurementViews = null;
        /// <summary>
        /// Starts as an empty list rather than null, so callers can add pairs or enumerate it
        /// without a null check.
        /// </summary>
        private static List<Tuple<int, int>> _MeasurementsToHide = new List<Tuple<int, int>>();
        #endregion


        #region Measurement unit conversions and calculations among different measurements 
        /// <summary>
        /// Scales only for the millimetre and inch acceleration units. Any other unit returns the
        /// input unchanged, so a value already in the stored unit goes through as is.
        /// </summary>
        public static double ConvertAccelerationPercentage(double Percentage, bool InsertToDB)
        {
            try {
                // get unit type from db
                SysConfigBusinessLogic _ConfigLogic = new SysConfigBusinessLogic();
                // Starting from the input means an empty setting, or a unit no branch matches,
                // returns exactly what was passed in.
                double Percent = Percentage;
                string _UnitType = _ConfigLogic.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.AccelerationUnit);
                if (_UnitType != string.Empty)
                {
                    // A setting that is not an integer makes Convert.ToInt32 throw. The catch
                    // below wraps that exception, so callers get a GARRALIAException rather than
                    // an unconverted value.
                    SensorBusinessLogic.AccelerationUnits CurrentUnit = (SensorBusinessLogic.AccelerationUnits)Convert.ToInt32(_UnitType);

                    //check current measuremnt type database. if measurement type is g, the value inserts as is.
                    if (InsertToDB && CurrentUnit == SensorBusinessLogic.AccelerationUnits.MillimeterPerSecSquared)
                    {
                        // Writing toward the database divides and reading back multiplies by the
                        // same constant. If the factor were 2, a displayed 10 would be stored as 5
                        // and shown again as 10.
                        Percent = Percent / BLShared.MillimeterPerSecSquared;
                    }
                    else if (InsertToDB && CurrentUnit == SensorBusinessLogic.AccelerationUnits.InchPerSecSquared)
                    {
                        Percent = Percent / BLShared.InchPerSecSquared;
                    }
                    else if (!InsertToDB && CurrentUnit == SensorBusinessLogic.AccelerationUnits.MillimeterPerSecSquared)
                    {
                        Percent = Percent * BLShared.MillimeterPerSecSquared;
                    }
                    else if (!InsertToDB && CurrentUnit == SensorBusinessLogic.AccelerationUnits.InchPerSecSquared)
                    {
                        Percent = Percent * BLShared.InchPerSecSquared;
                    }
                }

                return Percent;
            }
            catch (Exception ex) {
                throw new GARRALIAException(ex.Message, "MeasurementBusinessLogic", "ConvertTemperatureValue(MeasurementBase CurrentMeasurement)");
            }
        }
        /// <summary>
        /// Converts the Speed of a measurement in place by calling the double overload. A null
        /// measurement or a null Speed leaves everything untouched, and exceptions from the inner
        /// call are wrapped a second time here.
        /// </summary>
        private static void ConvertVelocityValue(AcceleroStaticMeasurement CurrentMeasurement, bool InsertToDB)
        {
            try {
                if (CurrentMeasurement != null)
                {
                    if (CurrentMeasurement.Speed != null)
                    {
                        // The result overwrites Speed, so converting the same object twice in the
                        // same direction scales it twice.
                        CurrentMeasurement.Speed = ConvertVelocityValue(Convert.ToDouble(CurrentMeasurement.Speed), InsertToDB);
                    }
                }
            }
            catch ( Exception ex) {
                throw new GARRALIAException(ex.Message, "MeasurementBusinessLogic", "ConvertVelocityValue(AcceleroStaticMeasurement CurrentMeasurement, bool InsertToDB)");
            }
        }
        /// <summary>
        /// Only the inch-per-second unit is scaled. For every other velocity unit the value returns
        /// as passed.
        /// </summary>
        public static double ConvertVelocityValue(double velocity, bool InsertToDB)
        {
            try {
                //get unit type from db
                SysConfigBusinessLogic _ConfigLogic = new SysConfigBusinessLogic();
                double ConvertedVelocity = velocity;
                string _UnitType = _ConfigLogic.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.VelocityUnit);
                if (_UnitType != string.Empty)
                {
                    SensorBusinessLogic.VelocityUnits CurrentUnit = (SensorBusinessLogic.VelocityUnits)Convert.ToInt32(_UnitType);
                    if (InsertToDB && CurrentUnit == SensorBusinessLogic.VelocityUnits.InchPerSecond)
                    {
                        ConvertedVelocity = ConvertedVelocity / BLShared.InchesPerSec;
                    }
                    else if (!InsertToDB && CurrentUnit == SensorBusinessLogic.VelocityUnits.InchPerSecond)
                    {
                        ConvertedVelocity = ConvertedVelocity * BLShared.InchesPerSec;
                    }
                }

                return ConvertedVelocity;
            }
            catch (Exception ex) {
                throw new GARRALIAException(ex.Message, "MeasurementBusinessLogic", "ConvertVelocityValue(double velocity, bool InsertToDB)");
            }
        }
        /// <summary>
        /// Defaults to the display direction and always formats with two decimals and a '.'
        /// separator, whatever the user's culture; for example 3.456 becomes "3.46".
        /// </summary>
        public static string ConvertGreaseValueStr(double greaseQty, bool InsertToDB = false)
        {
            return ConvertGreaseValue(greaseQty, InsertToDB).ToString("0.00", CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Only ounces are converted. With any other grease unit the quantity passes through
        /// unchanged, whichever direction is asked for.
        /// </summary>
        public static double ConvertGreaseValue(double greaseQty, bool InsertToDB = false)
        {
            try {
                //get unit type from db
                SysConfigBusinessLogic _ConfigLogic = new SysConfigBusinessLogic();
                double ConvertedGreaseQty = greaseQty;
                string _UnitType = _ConfigLogic.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.GreaseUnit);
                if (_UnitType != string.Empty)
                {
                    SensorBusinessLogic.GreaseUnits CurrentUnit = (SensorBusinessLogic.GreaseUnits)Convert.ToInt32(_UnitType);
                    //check current measuremnt type database. if measurement type is g, the value inserts as is.
                    if (InsertToDB && CurrentUnit == SensorBusinessLogic.GreaseUnits.oz)
                    {
                        ConvertedGreaseQty = ConvertedGreaseQty / BLShared.Oz;
                    }
                    else if (!InsertToDB && CurrentUnit == SensorBusinessLogic.GreaseUnits.oz)
                    {
                        ConvertedGreaseQty = ConvertedGreaseQty * BLShared.Oz;
                    }
                }

                return ConvertedGreaseQty;
            }
            catch (Exception ex) {
                throw new GARRALIAException(ex.Message, "MeasurementBusinessLogic", "ConvertGreaseValue(double greaseQty, bool InsertToDB)");
            }
        }
        /// <summary>
        /// Only the inch bearing unit is scaled, by BLShared.InchesPerSec, dividing on the way to
        /// the database and multiplying on the way back.
        /// </summary>
        public static double ConvertBearingValue(double bearingValue, bool InsertToDB) {
            try {
                //get unit type from db
                SysConfigBusinessLogic _ConfigLogic = new SysConfigBusinessLogic();
                double ConvertedBearingValue = bearingValue;
                string _UnitType = _ConfigLogic.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.BearingUnit);
                if (_UnitType != string.Empty) {
                    SensorBusinessLogic.BearingUnits CurrentUnit = (SensorBusinessLogic.BearingUnits)Convert.ToInt32(_UnitType);
                    if (InsertToDB && CurrentUnit == SensorBusinessLogic.BearingUnits.inch) {
                        ConvertedBearingValue = ConvertedBearingValue / BLShared.InchesPerSec;
                    }
                    else if (!InsertToDB && CurrentUnit == SensorBusinessLogic.BearingUnits.inch) {
                        ConvertedBearingValue = ConvertedBearingValue * BLShared.InchesPerSec;
                    }
                }

                return ConvertedBearingValue;
            }
            catch (Exception ex) {
                throw new GARRALIAException(ex.Message, "MeasurementBusinessLogic", "ConvertBearingValue(double bearingValue, bool InsertToDB)");
            }
        }
        /// <summary>
        /// Reads the same VelocityUnit setting as ConvertVelocityValue and applies the same
        /// inch-per-second factor to a percentage value, so both stay in step when the setting
        /// changes.
        /// </summary>
        public static double ConvertVelocityPercentage(double Percentage, bool InsertToDB)
        {
            try {
                //get unit type from db
                SysConfigBusinessLogic _ConfigLogic = new SysConfigBusinessLogic();
                double Percent = Percentage;
                string _UnitType = _ConfigLogic.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.VelocityUnit);
                if (_UnitType != string.Empty)
                {
                    SensorBusinessLogic.VelocityUnits CurrentUnit = (SensorBusinessLogic.VelocityUnits)Convert.ToInt32(_UnitType);
                    if (InsertToDB && CurrentUnit == SensorBusinessLogic.VelocityUnits.InchPerSecond)
                    {
                        Percent = Percent / BLShared.InchesPerSec;
                    }
                    else if (!InsertToDB && CurrentUnit == SensorBusinessLogic.VelocityUnits.InchPerSecond)
                    {
                        Percent = Percent * BLShared.InchesPerSec;
                    }

                }

                return Percent;
            }
            catch (Exception ex) {
                throw new GARRALIAException(ex.Message, "MeasurementBusinessLogic", "ConvertVelocityPercentage(double Percentage, bool InsertToDB)");
            }
        }
        #endregion

        #region Public methods

        #region Property
        /// <summary>
        /// Read-only; it only exposes _CurrentType, and nothing in this class part assigns it.
        /// </summary>
        public SensorBusinessLogic.SensorGroups CurrentType
        {
            get { return _CurrentType; }
        }

        /// <summary>
        /// Each reading getter hands ParentID straight to the data access layer and returns its
        /// rows. Only the exception message, this class name and a method label go into the
        /// GARRALIAException, so the original exception type is not kept.
        /// </summary>
        public List<DataRow> GetAllUSReadingsNeededForAlarmLevel(int ParentID)
        {
            try {
                return _DataAccess.GetAllUSReadingsNeededForAlarmLevel(ParentID);
            }
            catch (Exception ex) {
                throw new GARRALIAException(ex.Message, "MeasurementBusinessLogic", "GetAllUSReadingsNeededForAlarmLevel(int ParentID)");
            }
        }
        /// <summary>
        /// Same pass-through pattern for acoustic static readings; an empty result comes back as
        /// whatever list the data layer returns.
        /// </summary>
        public List<DataRow> GetAllAcousticStaticReadingsNeededForAlarmLevel(int ParentID)
        {
            try {
                return _DataAccess.GetAllAcousticStaticReadingsNeededForAlarmLevel(ParentID);
            }
            catch (Exception ex) {
                throw new GARRALIAException(ex.Message, "MeasurementBusinessLogic", "GetAllAcousticStaticReadingsNeededForAlarmLevel(int ParentID)");
            }
        }
        /// <summary>
        /// RPM readings for the given parent, with errors wrapped like the other getters.
        /// </summary>
        public List<DataRow> GetAllRPMReadingsNeededForAlarmLevel(int ParentID)
        {
            try {
                return _DataAccess.GetAllRPMReadingsNeededForAlarmLevel(ParentID);
            }
            catch (Exception ex) {
                throw new GARRALIAException(ex.Message, "MeasurementBusinessLogic", "GetAllRPMReadingsNeededForAlarmLevel(int ParentID)");
            }
        }
        /// <summary>
        /// Temperature readings for the given parent, with errors wrapped like the other getters.
        /// </summary>
        public List<DataRow> GetAllTempReadingsNeededForAlarmLevel(int ParentID)
        {
            try {
                return _DataAccess.GetAllTempReadingsNeededForAlarmLevel(ParentID);
            }
            catch (Exception ex) {
                throw new GARRALIAException(ex.Message, "MeasurementBusinessLogic", "GetAllTempReadingsNeededForAlarmLevel(int ParentID)");
            }
        }
        /// <summary>
        /// MFL readings for the given parent, with errors wrapped like the other getters.
        /// </summary>
        public List<DataRow> GetAllMFLReadingsNeededForAlarmLevel(int ParentID)
        {
            try {
                return _DataAccess.GetAllMFLReadingsNeededForAlarmLevel(ParentID);
            }
            catch (Exception ex) {
                throw new GARRALIAException(ex.Message, "MeasurementBusinessLogic", "GetAllMFLReadingsNeededForAlarmLevel(int ParentID)");
            }
        }
        /// <summary>
        /// Humidity readings for the given parent, with errors wrapped like the other getters.
        /// </summary>
        public List<DataRow> GetAllHumidityReadingsNeededForAlarmLevel(int ParentID)
        {
            try {
                return _DataAccess.GetAllHumidityReadingsNeededForAlarmLevel(ParentID);
            }
            catch (Exception ex) {
                throw new GARRALIAException(ex.Message, "MeasurementBusinessLogic", "GetAllHumidityReadingsNeededForAlarmLevel(int ParentID)");
            }
        }
        /// <summary>
        /// Acceleration readings for the given parent, with errors wrapped like the other getters.
        /// </summary>
        public List<DataRow> GetAllAcceleroReadingsNeededForAlarmLevel(int ParentID)
        {
            try {
                return _DataAccess.GetAllAcceleroReadingsNeededForAlarmLevel(ParentID);
            }
            catch (Exception ex) {
                throw new GARRALIAException(ex.Message, "MeasurementBusinessLogic", "GetAllAcceleroReadingsNeededForAlarmLevel(int ParentID)");
            }
        }
        #endregion

        #region DB methods
        /// <summary>
        /// Unlike the other data methods here, there is no try/catch, so any exception from the
        /// data layer reaches the caller unwrapped. The BackgroundWorker and the cut-off date go to
        /// the data layer as given, and its bool result is returned unchanged.
        /// </summary>
        public bool ArchiveMeasurement(DateTime _dateBefore, BackgroundWorker _backgroundWorker) {
            return _DataAccess.ArchiveMeasurement(_dateBefore, _backgroundWorker);
        }
    
        #endregion
        #endregion
    }
}
