/*
 * Holds one window type record: a nullable integer id, plus code and name strings that start
 * empty. SysRefBusinessLogic deserializes a list of these from an embedded XML resource and saves
 * it through the data access layer. It returns the stored ones from RetrieveWindowTypes.
 */
using System;

namespace UltraWave_Suite.SystemReference {
    public class WindowType {

        #region Fields
        private Nullable<int> _WindowTypeID = null;
        private string _WindowTypeCode = string.Empty;
        private string _WindowTypeName = string.Empty;

        #endregion

        #region Properties
        public Nullable<int> WindowTypeID {
            get {
                return _WindowTypeID;
            }
            set {
                _WindowTypeID = value;
            }
        }
        /// <summary>
        /// Window type code
        /// </summary>
        public string WindowTypeCode {
            get {
                return _WindowTypeCode;
            }
            set {
                _WindowTypeCode = value;
            }
        }

        /// <summary>
        /// Window type name
        /// </summary>
        public string WindowTypeName {
            get {
                return _WindowTypeName;
            }
            set {
                _WindowTypeName = value;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Kept public and parameterless so XmlSerializer can create an instance before it assigns
        /// the public properties.
        /// </summary>
        public WindowType() {
        }
        #endregion
    }
}
