/*
 * Holds the details of one measurement for reports as text fields: category path and alarm states,
 * date and time, up to four values with their units, grease quantity and shot count, sensor and
 * device serials, group and operator. Most members are plain get/set properties with no checks or
 * conversions. The alarm-level ids are the exception: they are set from nullable integers and read
 * back as strings.
 */
using System;
using static UltraWave_Suite.Measurement.MeasurementBusinessLogic;

namespace UltraWave_Suite.Reports
{
    public class MeasureDetails
    {
        MeasurementStatusFlag _mes_flag = MeasurementStatusFlag.Normal;

        /// <summary>
        /// Sets the status flag to Normal, the same value the field starts with.
        /// </summary>
        public MeasureDetails()
        {
            _mes_flag = MeasurementStatusFlag.Normal;
        }

        /// <summary>
        /// Stores the caller's status flag in place of the Normal default.
        /// </summary>
        public MeasureDetails(MeasurementStatusFlag mes_flag)
        {
            _mes_flag = mes_flag;
        }

        #region Public

        /// <summary>
        /// Passing null leaves the stored id as it was, so a missing id never clears an earlier
        /// one; a value of 3 is stored as "3".
        /// </summary>
        public void SetAlarmLevelId(int? value)
        {
            if (value.HasValue)
            {
                _AlarmLevelId = Convert.ToString(value);
            }
        }

        /// <summary>
        /// Returns the stored id text, or an empty string if no id has been set, so callers never
        /// get null.
        /// </summary>
        public string GetAlarmLevelId()
        {
            if (_AlarmLevelId != null)
                return Convert.ToString(_AlarmLevelId);
            return string.Empty;
        }

        /// <summary>
        /// Works like SetAlarmLevelId but for the lubrication alarm id; null keeps the previous
        /// value.
        /// </summary>
        public void SetLubeAlarmLevelId(int? value)
        {
            if (value.HasValue)
            {
                _LubeAlarmLevelId = Convert.ToString(value);
            }
        }

        /// <summary>
        /// Returns the lubrication alarm id text, or an empty string when none was set.
        /// </summary>
        public string GetLubeAlarmLevelId()
        {
            if (_LubeAlarmLevelId != null)
                return Convert.ToString(_LubeAlarmLevelId);
            return string.Empty;
        }

        #endregion Public

        #region Private

        /// <summary>
        /// Every text field starts as an empty string, so getters return "" rather than null until
        /// a value is set. The property setters do accept null, though.
        /// </summary>
        private string _CategoryPath = string.Empty;
        private string _CategoryAlarmLevel = string.Empty;
        private string _AlarmLevel = string.Empty;
        private string _LubeAlarmSatus = string.Empty;
        private string _AlarmLevelId = string.Empty;
        private string _LubeAlarmLevelId = string.Empty;
        private string _MesDate = string.Empty;
        private string _MesTime = string.Empty;
        private string _MesPrimeUnit = string.Empty;
        private string _MesSecondUnit = string.Empty;
        private string _MesThirdUnit = string.Empty;
        private string _MesFourthUnit = string.Empty;
        private string _GreaseQtyUnit = string.Empty;
        private string _PrimeValue = string.Empty;
        private string _SecondValue = string.Empty;
        private string _ThirdValue = string.Empty;
        private string _FourthValue = string.Empty;
        private string _GreaseQtyValue = string.Empty;
        private string _NbGreaseShotValue = string.Empty;
        /// <summary>
        /// Group starts as "Basic" rather than empty, so a report row with no group set still shows
        /// this value.
        /// </summary>
        private string _Group = "Basic";
        private string _SensorName = string.Empty;
        private string _SensorSerial = string.Empty;
        private string _InstSerial = string.Empty;
        private string _Operator = string.Empty;
        /// <summary>
        /// Until set, this holds DateTime.MinValue. It is stored separately from the MeasureDate
        /// and MeasureTime strings, and setting one does not update the others.
        /// </summary>
        private DateTime _MesDateTime;

        #endregion Private

        #region Properties

        public string CategoryPath
        {
            get { return _CategoryPath; }
            set { _CategoryPath = value; }
        }

        public string CategoryAlarmLevel
        {
            get { return _CategoryAlarmLevel; }
            set { _CategoryAlarmLevel = value; }
        }

        /// <summary>
        /// Backed by _LubeAlarmSatus; the property name and the field name differ.
        /// </summary>
        public string LubeAlarmStatus
        {
            get { return _LubeAlarmSatus; }
            set { _LubeAlarmSatus = value; }
        }

        public string AlarmLevel
        {
            get { return _AlarmLevel; }
            set { _AlarmLevel = value; }
        }

        /// <summary>
        /// Nothing here keeps this in step with MeasureDate and MeasureTime; callers must set them
        /// together.
        /// </summary>
        public DateTime MeasurementDateTime
        {
            get { return _MesDateTime; }
            set { _MesDateTime = value; }
        }

        public string MeasureDate
        {
            get { return _MesDate; }
            set { _MesDate = value; }
        }

        public string MeasureTime
        {
            get { return _MesTime; }
            set { _MesTime = value; }
        }

        /// <summary>
        /// Each unit property is meant to go with the value property of the same position, for
        /// example MeasurementPrimeUnit with PrimeValue.
        /// </summary>
        public string MeasurementPrimeUnit
        {
            get { return _MesPrimeUnit; }
            set { _MesPrimeUnit = value; }
        }

        public string MeasurementSecondUnit
        {
            get { return _MesSecondUnit; }
            set { _MesSecondUnit = value; }
        }

        public string MeasurementThirdUnit
        {
            get { return _MesThirdUnit; }
            set { _MesThirdUnit = value; }
        }

        public string MeasurementFourthUnit
        {
            get { return _MesFourthUnit; }
            set { _MesFourthUnit = value; }
        }

        public string MeasurementGreaseQtyUnit
        {
            get { return _GreaseQtyUnit; }
            set { _GreaseQtyUnit = value; }
        }

        /// <summary>
        /// Values are kept as already formatted text, so no number parsing or rounding happens in
        /// this class.
        /// </summary>
        public string PrimeValue
        {
            get { return _PrimeValue; }
            set { _PrimeValue = value; }
        }

        public string SecondValue
        {
            get { return _SecondValue; }
            set { _SecondValue = value; }
        }

        public string ThirdValue
        {
            get { return _ThirdValue; }
            set { _ThirdValue = value; }
        }

        public string FourthValue
        {
            get { return _FourthValue; }
            set { _FourthValue = value; }
        }

        public string GreaseQtyValue
        {
            get { return _GreaseQtyValue; }
            set { _GreaseQtyValue = value; }
        }

        /// <summary>
        /// The grease shot count is stored as text like the other values.
        /// </summary>
        public string NbGreaseShotValue
        {
            get { return _NbGreaseShotValue; }
            set { _NbGreaseShotValue = value; }
        }

        public string Group
        {
            get { return _Group; }
            set { _Group = value; }
        }

        public string SensorName
        {
            get { return _SensorName; }
            set { _SensorName = value; }
        }

        public string SensorSerial
        {
            get { return _SensorSerial; }
            set { _SensorSerial = value; }
        }

        /// <summary>
        /// Backed by the _InstSerial field.
        /// </summary>
        public string SDTDeviceSerial
        {
            get { return _InstSerial; }
            set { _InstSerial = value; }
        }

        /// <summary>
        /// Stores the operator name as given, with no checks.
        /// </summary>
        public string Operator
        {
            get { return _Operator; }
            set { _Operator = value; }
        }

        #endregion Properties
    }
}
