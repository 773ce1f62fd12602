/*
 * Reads a blacklist document held entirely in memory. The constructor passes a null filename and a
 * null root, so the base class works in stream mode. p_XMLStream must contain the XML before
 * OpenDocument is called. LoadParameters then fills a BlackListAuth with the productVersion and
 * productCode elements and the table of serial entries under serialGroup. IsSerialBlackListed
 * looks a serial up in that table. CreateNewDocument instead builds a skeleton that holds only a
 * datetime element.
 */
using System;
using System.Xml;
using CheckInstall.Base_Classes;
using CheckInstall.Base_Classes.License;
using CheckInstall.Logger;

namespace CheckInstall.Base_Classes.XML
{
    /// <summary>
    /// Inherited class to read the Licensing Authorization Info files (Black list). V 1.0
    /// </summary>
    public class XMLBlackListAuth : XML
    {
        /// <summary>
        /// Root name used only when a new document is created. The readers scan whatever the
        /// document element is, without checking its name.
        /// </summary>
        private string m_authElement = "UASBlackListAuthorizationInfo";

        private string m_version = "version";
        private string m_datetime = "datetime";
        /// <summary>
        /// Both names are looked up as direct children of the document element.
        /// </summary>
        private string m_productVersion = "productVersion";
        private string m_productCode = "productCode";

        private string m_serialGroupElement = "serialGroup";
        private string m_serial = "serial";

        public XMLBlackListAuth(string XMLStream)
            : base(null, null, XMLStream)
        { }

        /// <summary>
        /// Loads only from the stream. Unlike the base class, it creates no document on failure.
        /// Empty or malformed text is rethrown as a plain Exception.
        /// </summary>
        public override void OpenDocument()
        {
            try
            {
                m_xmlDoc.LoadXml(p_XMLStream);
                Log.Instance.LogMsg("Opening XML stream.", Log.Level.Verbose);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public void CreateNewDocument()
        {
            Log.Instance.LogMsg("Creating new XML stream.", Log.Level.Warning);
            // A fresh document is needed because CreateNewXML appends a declaration and a root.
            m_xmlDoc = new XmlDocument();
            CreateNewXML();
        }

        /// <summary>
        /// Reads in parameters from the Black list authorization group.
        /// </summary>
        /// <param name="li">Licensing authorization information.</param>
        public void LoadParameters(ref BlackListAuth li)
        {
            // Each step catches and logs its own errors, so a failure in one does not stop the
            // others. A missing element leaves the corresponding field null.
            LoadProductVersion(ref li);
            LoadProductCode(ref li);
            LoadBlackList(ref li);
        }

        public void LoadProductVersion(ref BlackListAuth li)
        {
            try
            {
                li.p_productVersion = ReadElement(m_productVersion);
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Error reading product version from: \n" + e.Message, Log.Level.Error);
            }
            // The whole serialized document is logged after every attempt, whether it succeeded or
            // failed.
            Log.Instance.LogMsg("Reading product version from: \n" + this.ToString(), Log.Level.Verbose);
        }

        public void LoadProductCode(ref BlackListAuth li)
        {
            try
            {
                li.p_productCode = ReadElement(m_productCode);
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Error reading product code from: \n" + e.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Reading product code from: \n" + this.ToString(), Log.Level.Verbose);
        }

        public void LoadBlackList(ref BlackListAuth li)
        {
            try
            {
                // Yields null when the document has no serialGroup element. Keys are the InnerXml
                // of each serial element.
                li.p_blackList = ReadSubElements(m_serialGroupElement, m_serial);
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Error reading serial numbers from: \n" + e.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Reading serial numbers from: \n" + this.ToString(), Log.Level.Verbose);
        }
        public bool IsSerialBlackListed(string serialNumber, BlackListAuth li)
        {
            // The lookup is an exact, case-sensitive string match, so "ab12" does not match
            // "AB12". It needs p_blackList to be non-null, which requires LoadBlackList to have
            // found a serialGroup element. A null serialNumber makes ContainsKey throw
            // ArgumentNullException.
            return li.p_blackList.ContainsKey(serialNumber);
        }

        protected override void CreateNewXML()
        {
            // This node contains the new information to add.
            XmlElement root;

            // Create the XML header
            string message = "new XML header: ";

            try
            {
                XmlDeclaration xmldecl;
                xmldecl = m_xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                m_xmlDoc.AppendChild(xmldecl);
                // Get the root element
                root = m_xmlDoc.CreateElement(m_authElement);
                XmlElement identry = m_xmlDoc.CreateElement("datetime");
                // Formatted with the current thread culture, so the text differs between machines.
                identry.InnerText = DateTime.Now.ToString();
                root.InsertAfter(identry, root.LastChild);
                message = message + "datetime " + identry.InnerText;

                // The root is filled before it is attached. The serialized result is then stored
                // in p_XMLStream so that a later OpenDocument reloads this skeleton.
                m_xmlDoc.AppendChild(root);
                root = m_xmlDoc.DocumentElement;
                this.p_XMLStream = this.ToString();

            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Error in CreateNewXML (" + message + "): " + e.Message, Log.Level.Error);
                throw new Exception(e.Message);
            }
            Log.Instance.LogMsg(message, Log.Level.Warning);
        }

    }
}
