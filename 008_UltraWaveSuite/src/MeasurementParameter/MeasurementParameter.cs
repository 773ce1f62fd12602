/*
 * Holds one set of measurement query and archive settings as plain properties: a mode enum for
 * which measurements to take, a mode enum plus a string list for each column group and for
 * sensors, and a mode plus a text value for archiving. The date-range bounds are not stored on
 * their own; FromDate and ToDate cut them out of the MeasureLimit text on each read, split at its
 * first comma, and ArchiveFromDate parses the whole archive text. These three computed dates are
 * marked XmlIgnore so XML serialization carries only the raw strings.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Xml.Serialization;

#endregion

namespace UltraWave_Suite.MeasurementParameter
{
    public class MeasurementParameter
    {
        #region Private Member Variables

        /// <summary>
        /// Nullable, so it stays null until a caller assigns an ID.
        /// </summary>
        private int? _ParameterID = null;
        /// <summary>
        /// None of the enum fields has an initializer, so each starts at its enum's first member:
        /// All for the measurement, column and sensor modes, and KeepLastMonth for the archive
        /// mode.
        /// </summary>
        private MesParaBusinessLogic.MeasurementLimits _MeasureLimitType;
        private MesParaBusinessLogic.ColumnLimits _StaticUSColumnLimitType;
        private MesParaBusinessLogic.ColumnLimits _LubeColumnLimitType;
        private MesParaBusinessLogic.ColumnLimits _DynamicUSColumnLimitType;
        private MesParaBusinessLogic.ColumnLimits _StaticVibrationColumnLimitType;
        private MesParaBusinessLogic.ColumnLimits _StaticHumidityColumnLimitType;

        private MesParaBusinessLogic.ColumnLimits _DynamicVibrationColumnLimitType;
        private MesParaBusinessLogic.ColumnLimits _RPMColumnLimitType;
        private MesParaBusinessLogic.ColumnLimits _MFLColumnLimitType;
        private MesParaBusinessLogic.ColumnLimits _TemperatureColumnLimitType;
        private MesParaBusinessLogic.SensorLimits _SensorLimitType;
        /// <summary>
        /// Raw text that FromDate and ToDate parse on every read; it needs a comma between the two
        /// date texts before FromDate can be read.
        /// </summary>
        private string _MeasureLimit = string.Empty;
        /// <summary>
        /// Each list starts empty rather than null, so callers can add to it or enumerate it at
        /// once; the setters store whatever reference they are given, including null.
        /// </summary>
        private List<string> _StaticUSColumnLimit = new List<string>();
        private List<string> _LubeColumnLimit = new List<string>();
        private List<string> _DynamicUSColumnLimit = new List<string>();
        private List<string> _StaticVibrationColumnLimit = new List<string>();
        private List<string> _StaticHumidityColumnLimit = new List<string>();
        private List<string> _DynamicVibrationColumnLimit = new List<string>();
        private List<string> _RPMColumnLimit = new List<string>();
        private List<string> _MFLColumnLimit = new List<string>();
        private List<string> _TemperatureColumnLimit = new List<string>();
        private List<string> _SensorLimit = new List<string>();
        private MesParaBusinessLogic.ArchiveMeasurementLimits _ArchiveMeasureLimitType;
        /// <summary>
        /// Starting text for the archive limit; ArchiveFromDate parses this same string, so
        /// whatever is stored here has to be acceptable to Convert.ToDateTime before that property
        /// is read.
        /// </summary>
        private string _ArchiveMeasureLimit = "4";

        #endregion


        #region Public Member Variables

        public int? ParameterID
        {
            get { return _ParameterID; }
            set { _ParameterID = value; }
        }
        #region "Measurement Parameters"
        public MesParaBusinessLogic.MeasurementLimits MeasureLimitType
        {
            get { return _MeasureLimitType; }
            set { _MeasureLimitType = value; }
        }
        public string MeasureLimit
        {
            get { return _MeasureLimit; }
            set { _MeasureLimit = value; }
        }
        /// <summary>
        /// Keeps XmlSerializer away from this computed value, so only MeasureLimit itself is
        /// written and read back.
        /// </summary>
        [XmlIgnore]
        public DateTime FromDate
        {
            // Parses the text before the first comma: for "A,B" it parses "A". With no comma,
            // IndexOf returns -1 and Substring(0, -1) throws ArgumentOutOfRangeException.
            get { return Convert.ToDateTime(_MeasureLimit.Substring(0, _MeasureLimit.IndexOf(","))); }
        }
        [XmlIgnore]
        public DateTime ToDate
        {
            // Parses everything after the first comma, so "A,B,C" gives "B,C". With no comma,
            // IndexOf gives -1, the start becomes 0 and the whole string is parsed.
            get { return Convert.ToDateTime(_MeasureLimit.Substring((_MeasureLimit.IndexOf(",") + 1))); }
        }
        #endregion

        #region "Measurement Columns Parameters"
        /// <summary>
        /// Each ColumnLimitType pairs by name with the list of the same prefix further down; the
        /// type records All or Selected, and nothing in this class checks the list against it.
        /// </summary>
        public MesParaBusinessLogic.ColumnLimits StaticUSColumnLimitType
        {
            get { return _StaticUSColumnLimitType; }
            set { _StaticUSColumnLimitType = value; }
        }
        public MesParaBusinessLogic.ColumnLimits LubeColumnLimitType
        {
            get { return _LubeColumnLimitType; }
            set { _LubeColumnLimitType = value; }
        }
        public MesParaBusinessLogic.ColumnLimits DynamicUSColumnLimitType
        {
            get { return _DynamicUSColumnLimitType; }
            set { _DynamicUSColumnLimitType = value; }
        }
        public MesParaBusinessLogic.ColumnLimits StaticVibrationColumnLimitType
        {
            get { return _StaticVibrationColumnLimitType; }
            set { _StaticVibrationColumnLimitType = value; }
        }
        public MesParaBusinessLogic.ColumnLimits StaticHumidityColumnLimitType
        {
            get { return _StaticHumidityColumnLimitType; }
            set { _StaticHumidityColumnLimitType = value; }
        }
        public MesParaBusinessLogic.ColumnLimits DynamicVibrationColumnLimitType
        {
            get { return _DynamicVibrationColumnLimitType; }
            set { _DynamicVibrationColumnLimitType = value; }
        }
        public MesParaBusinessLogic.ColumnLimits RPMColumnLimitType
        {
            get { return _RPMColumnLimitType; }
            set { _RPMColumnLimitType = value; }
        }

        public MesParaBusinessLogic.ColumnLimits MFLColumnLimitType
        {
            get { return _MFLColumnLimitType; }
            set { _MFLColumnLimitType = value; }
        }

        public MesParaBusinessLogic.ColumnLimits TemperatureColumnLimitType
        {
            get { return _TemperatureColumnLimitType; }
            set { _TemperatureColumnLimitType = value; }
        }


        /// <summary>
        /// The getters return the stored list itself, so a caller that edits the returned list
        /// changes this object's state.
        /// </summary>
        public List<string> StaticUSColumnLimit
        {
            get { return _StaticUSColumnLimit; }
            set { _StaticUSColumnLimit = value; }
        }
        public List<string> LubeColumnLimit
        {
            get { return _LubeColumnLimit; }
            set { _LubeColumnLimit = value; }
        }
        public List<string> DynamicUSColumnLimit
        {
            get { return _DynamicUSColumnLimit; }
            set { _DynamicUSColumnLimit = value; }
        }
        public List<string> StaticVibrationColumnLimit
        {
            get { return _StaticVibrationColumnLimit; }
            set { _StaticVibrationColumnLimit = value; }
        }
        public List<string> StaticHumidityColumnLimit
        {
            get { return _StaticHumidityColumnLimit; }
            set { _StaticHumidityColumnLimit = value; }
        }

        public List<string> DynamicVibrationColumnLimit
        {
            get { return _DynamicVibrationColumnLimit; }
            set { _DynamicVibrationColumnLimit = value; }
        }
        public List<string> RPMColumnLimit
        {
            get { return _RPMColumnLimit; }
            set { _RPMColumnLimit = value; }
        }
        public List<string> MFLColumnLimit
        {
            get { return _MFLColumnLimit; }
            set { _MFLColumnLimit = value; }
        }
        public List<string> TemperatureColumnLimit
        {
            get { return _TemperatureColumnLimit; }
            set { _TemperatureColumnLimit = value; }
        }
        #endregion

        #region "Measurement Sensors Parameters"
        /// <summary>
        /// Same pairing as the column groups: SensorLimitType says All or Selected, and SensorLimit
        /// holds the accompanying strings.
        /// </summary>
        public MesParaBusinessLogic.SensorLimits SensorLimitType
        {
            get { return _SensorLimitType; }
            set { _SensorLimitType = value; }
        }
        public List<string> SensorLimit
        {
            get { return _SensorLimit; }
            set { _SensorLimit = value; }
        }
        #endregion

        #region "Archive Measurement Parameters"
        /// <summary>
        /// Mode for archiving; the matching text in ArchiveMeasureLimit is stored as given and is
        /// parsed only by ArchiveFromDate.
        /// </summary>
        public MesParaBusinessLogic.ArchiveMeasurementLimits ArchiveMeasureLimitType
        {
            get { return _ArchiveMeasureLimitType; }
            set { _ArchiveMeasureLimitType = value; }
        }
        public string ArchiveMeasureLimit
        {
            get { return _ArchiveMeasureLimit; }
            set { _ArchiveMeasureLimit = value; }
        }
        [XmlIgnore]
        public DateTime ArchiveFromDate
        {
            // Parses the whole stored string with Convert.ToDateTime, which reads it using the
            // current culture's date format, so text written under one culture may fail or read
            // differently under another.
            get { return Convert.ToDateTime(_ArchiveMeasureLimit); }
        }
        #endregion

        #endregion
    }
}
