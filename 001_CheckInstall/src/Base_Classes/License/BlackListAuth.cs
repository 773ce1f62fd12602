using System.Collections;

namespace CheckInstall.Base_Classes.License
{
    /// <summary>
    /// Content of the black list authorization file (XMLBlackListAuth): product version and code,
    /// and the black-listed serial numbers as keys.
    /// </summary>
    public class BlackListAuth
    {
        private string m_productVersion;
        private string m_productCode;
        private Hashtable m_blackList;

        public string p_productVersion
        {
            get { return m_productVersion; }
            set { m_productVersion = value; }
        }

        public string p_productCode
        {
            get { return m_productCode; }
            set { m_productCode = value; }
        }

        public Hashtable p_blackList
        {
            get { return m_blackList; }
            set { m_blackList = value; }
        }
    }
}
