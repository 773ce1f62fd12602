/*
 * Plain holder for a serial number, a product code and five numbered licence-number strings. Each
 * value is exposed through a get/set property with no checks or conversion. The empty constructor
 * leaves every field null until a caller sets it.
 */
namespace CheckInstall.Base_Classes.License
{
    public class UpdateAuth
    {
        #region variables

        private string m_serialNr;
        private string m_productCode;
        private string m_LicenseNr1;
        private string m_LicenseNr2;
        private string m_LicenseNr3;
        private string m_LicenseNr4;
        private string m_LicenseNr5;

        #endregion

        #region properties
        public string p_serialNr
        {
            get { return m_serialNr; }
            set { m_serialNr = value; }
        }

        public string p_productCode
        {
            get { return m_productCode; }
            set { m_productCode = value; }
        }

        /// <summary>
        /// The five licence numbers are numbered slots, and this class ties none of them to a
        /// particular licence kind. Any such mapping depends on the code that fills them.
        /// </summary>
        public string p_LicenseNr1
        {
            get { return m_LicenseNr1; }
            set { m_LicenseNr1 = value; }
        }

        public string p_LicenseNr2
        {
            get { return m_LicenseNr2; }
            set { m_LicenseNr2 = value; }
        }

        public string p_LicenseNr3
        {
            get { return m_LicenseNr3; }
            set { m_LicenseNr3 = value; }
        }

        public string p_LicenseNr4
        {
            get { return m_LicenseNr4; }
            set { m_LicenseNr4 = value; }
        }

        public string p_LicenseNr5
        {
            get { return m_LicenseNr5; }
            set { m_LicenseNr5 = value; }
        }
        #endregion

        /// <summary>
        /// Sets nothing, so every property returns null until it is assigned.
        /// </summary>
        public UpdateAuth()
        {
        }
            
    }
}
