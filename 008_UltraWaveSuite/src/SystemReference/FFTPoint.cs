/*
 * Holds one FFT point record as three nullable integers, all null until set. SysRefBusinessLogic
 * deserializes a list of these from an embedded XML resource and passes it to the data access
 * layer to save. It reads stored points back through RetrieveFFTPoints, or RetrieveFFTPoint for a
 * single one.
 */
using System;
using UltraWave_Suite.Properties;
using UltraWave_Suite.Database;
using System.Xml.Serialization;

namespace UltraWave_Suite.SystemReference {
    /// <summary>
    /// Concrete Class of FFT Points Schema
    /// </summary>
    public class FFTPoint {

        #region Fields

        private Nullable<int> _PointID = null;
        private Nullable<int> _PointNumber = null;
        private Nullable<int> _PointLines = null;

        #endregion

        #region Properties

        public Nullable<int> PointID {
            get {
                return _PointID;
            }
            set {
                _PointID = value;
            }
        }
        public Nullable<int> PointNumber {
            get {
                return _PointNumber;
            }
            set {
                _PointNumber = value;
            }
        }
        public Nullable<int> PointLines {
            get {
                return _PointLines;
            }
            set {
                _PointLines = value;
            }
        }
        #endregion

        #region Construtors
        /// <summary>
        /// XmlSerializer requires this public parameterless constructor to create instances during
        /// deserialization.
        /// </summary>
        public FFTPoint() {
        }
        #endregion
    }
}
