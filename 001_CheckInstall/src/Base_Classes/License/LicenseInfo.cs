/*
 * Holds the licence parameters for one machine as plain strings: a serial number, a hardware code,
 * the user name and company, and one licence number for each licence kind. LicenseLogic creates an
 * empty instance and passes it by reference to the XMLLicenseInfo load methods. It then reads the
 * properties back, converts the numeric ones with Convert.ToInt32, and checks them. The properties
 * only read and write their backing fields and apply no checks, so any value a loader stores is
 * passed on unchanged.
 */
namespace CheckInstall.Base_Classes.License
{
    /// <summary>
    /// There is no constructor logic, so every field of a new instance is null until it is set.
    /// LicenseLogic reads .Length on the serial and hardware code, so a null there throws into its
    /// outer catch.
    /// </summary>
    public class LicenseInfo
    {
        #region private parameters
        /// <summary>
        /// There is one licence number per licence kind. LicenseLogic reads each one only after the
        /// matching Load...Parameters call. It converts the number to an integer and verifies it
        /// together with the serial and the hardware code.
        /// </summary>
        private string m_DealerLicenseNr;
        private string m_StaticLicenseNr;
        private string m_StaticKMUSLicenseNr;
        private string m_DynamicLicenseNr;
        private string m_DynamicKMUSLicenseNr;
        private string m_DevelopmentLicenseNr;
        private string m_StaticNetworkLicenseNr;
        private string m_StaticNetworkKMUSLicenseNr;
        private string m_DynamicNetworkLicenseNr;
        private string m_DynamicNetworkKMUSLicenseNr;
        /// <summary>
        /// This value must have at least six characters and convert to an Int32. For example,
        /// "001234" passes and becomes 1234. A non-numeric value, or one above 2147483647, ends the
        /// licence check with no licence.
        /// </summary>
        private string m_SerialNr;
        /// <summary>
        /// LicenseLogic compares this value, as an integer, with the code that GenerateHardwareCode
        /// returns. The per-kind licence numbers are verified only when the two are equal.
        /// </summary>
        private string m_HardwareCode;
        private string m_Username;
        private string m_Company;
        #endregion
        #region public properties
        public string p_DealerLicenseNr
        {
            get
            {
                return m_DealerLicenseNr;
            }
            set
            {
                m_DealerLicenseNr = value;
            }
        }
        public string p_StaticLicenseNr
        {
            get
            {
                return m_StaticLicenseNr;
            }
            set
            {
                m_StaticLicenseNr = value;
            }
        }
        public string p_StaticKMUSLicenseNr
        {
            get
            {
                return m_StaticKMUSLicenseNr;
            }
            set
            {
                m_StaticKMUSLicenseNr = value;
            }
        }
        public string p_DynamicLicenseNr
        {
            get
            {
                return m_DynamicLicenseNr;
            }
            set
            {
                m_DynamicLicenseNr = value;
            }
        }
        public string p_DynamicKMUSLicenseNr
        {
            get
            {
                return m_DynamicKMUSLicenseNr;
            }
            set
            {
                m_DynamicKMUSLicenseNr = value;
            }
        }
        public string p_DevelopmentLicenseNr
        {
            get
            {
                return m_DevelopmentLicenseNr;
            }
            set
            {
                m_DevelopmentLicenseNr = value;
            }
        }
        public string p_StaticNetworkLicenseNr
        {
            get
            {
                return m_StaticNetworkLicenseNr;
            }
            set
            {
                m_StaticNetworkLicenseNr = value;
            }
        }
        public string p_StaticNetworkKMUSLicenseNr
        {
            get
            {
                return m_StaticNetworkKMUSLicenseNr;
            }
            set
            {
                m_StaticNetworkKMUSLicenseNr = value;
            }
        }
        public string p_DynamicNetworkLicenseNr
        {
            get
            {
                return m_DynamicNetworkLicenseNr;
            }
            set
            {
                m_DynamicNetworkLicenseNr = value;
            }
        }
        public string p_DynamicNetworkKMUSLicenseNr
        {
            get
            {
                return m_DynamicNetworkKMUSLicenseNr;
            }
            set
            {
                m_DynamicNetworkKMUSLicenseNr = value;
            }
        }
        public string p_SerialNr
        {
            get
            {
                return m_SerialNr;
            }
            set
            {
                m_SerialNr = value;
            }
        }
        public string p_HardwareCode
        {
            get
            {
                return m_HardwareCode;
            }
            set
            {
                m_HardwareCode = value;
            }
        }
        public string p_Username
        {
            get
            {
                return m_Username;
            }
            set
            {
                m_Username = value;
            }
        }
        /// <summary>
        /// LoadUserLicenceString returns this value when it is non-empty. Otherwise it falls back
        /// to p_Username.
        /// </summary>
        public string p_Company
        {
            get
            {
                return m_Company;
            }
            set
            {
                m_Company = value;
            }
        }
        #endregion
    }
}
