/*
 * Holds a device's version and board identity strings, read from an XML file. Both constructors
 * pass the file path and the name DeviceInformation to the base. LoadDeviceInfo calls the
 * overriding OpenDocument and then fills each property from a top-level element named by its
 * matching Tag field. Last, it logs the values through ToString. Any exception while opening or
 * reading is logged and swallowed, so properties not yet read keep their earlier values. The
 * properties can also be set directly, but nothing here writes them back to the file.
 */
using System;

namespace CheckInstall.Base_Classes.XML
{
    using System.Xml;
    using System.IO;

    public class XMLDeviceInfo : XML
    {
        // Basic XML structure
        private static string m_MyDocFolder = BLShared.GetAllUsersPublicFolder();
        /// <summary>
        /// Static initializers finish before any constructor runs, so the default path built from
        /// these two always includes both values.
        /// </summary>
        private static string _CompanyLabel = "GARRALIA";

        // device parameter
        private string m_infoVersion;
        private string m_firmwareVersion;
        private string m_kernelVersion;
        private string m_fpgaVersion;
        private string m_PCBId;
        private string m_PCBNr;
        private string m_eqNr;
        private string m_PCBIssue;
        private string m_procesId;
        private string m_ubootVersion;

        /// <summary>
        /// Element names passed to ReadElement; values stored in a file under other names would no
        /// longer be read.
        /// </summary>
        private string m_infoVersionTag = "InfoVersion";
        private string m_firmwareVersionTag = "FirmwareVersion";
        private string m_kernelVersionTag = "KernelVersion";
        private string m_fpgaVersionTag = "FpgaVersion";
        /// <summary>
        /// p_PCBId is stored under the element name SerialNr, so the property name and the file
        /// name differ.
        /// </summary>
        private string m_PCBIdTag = "SerialNr";
        private string m_PCBIssueTag = "PcbIssue";
        private string m_procesIdTag = "ProcesID";
        private string m_PCBNrTag = "PcbNr";
        private string m_eqNrTag = "EqNr";
        private string m_ubootVersionTag = "UbootVersion";

        /* --- Constructors ---*/
        public XMLDeviceInfo()
            : base(m_MyDocFolder + "\\Documents\\" + _CompanyLabel + "\\UAS\\device.xml", "DeviceInformation")
        {
        }

        public XMLDeviceInfo(string filename)
            : base(filename, "DeviceInformation")
        {
        }

        /* --- Getter and Setter ---*/
        public string p_infoVersion
        {
            get { return m_infoVersion; }
            set { m_infoVersion = value; }
        }

        public string p_firmwareVersion
        {
            get { return m_firmwareVersion; }
            set { m_firmwareVersion = value; }
        }

        public string p_kernelVersion
        {
            get { return m_kernelVersion; }
            set { m_kernelVersion = value; }
        }

        public string p_fpgaVersion
        {
            get { return m_fpgaVersion; }
            set { m_fpgaVersion = value; }
        }

        public string p_PCBId
        {
            get { return m_PCBId; }
            set { m_PCBId = value; }
        }

        public string p_PCBNr
        {
            get { return m_PCBNr; }
            set { m_PCBNr = value; }
        }

        public string p_eqNr
        {
            get { return m_eqNr; }
            set { m_eqNr = value; }
        }

        public string p_PCBIssue
        {
            get { return m_PCBIssue; }
            set { m_PCBIssue = value; }
        }

        public string p_procesId
        {
            get { return m_procesId; }
            set { m_procesId = value; }
        }

        public string p_ubootVersion
        {
            get { return m_ubootVersion; }
            set { m_ubootVersion = value; }
        }

        // open the xml-file
        public override void OpenDocument()
        {
            try
            {
                // With no resolver, Load does not fetch DTDs or external entities that the file
                // refers to.
                m_xmlDoc.XmlResolver = null;
                // Only a missing folder or file is caught below; a malformed file raises its
                // XmlException unchanged to the caller.
                m_xmlDoc.Load(p_FileName);
                Log.Instance.LogMsg("Opening XML config file " + p_FileName, Log.Level.Verbose);
            }
            catch (System.IO.DirectoryNotFoundException exDirNot)
            {
                Log.Instance.LogMsg("XML config file " + p_FileName + "not found", Log.Level.Error);
                // Rethrown as a plain Exception with only the message; LoadDeviceInfo catches it,
                // so a missing file leaves log lines and unchanged properties.
                throw new Exception(exDirNot.Message);
            }
            catch (System.IO.FileNotFoundException exFileNot)
            {
                Log.Instance.LogMsg("XML config file " + p_FileName + "not found", Log.Level.Error);
                throw new Exception(exFileNot.Message);
            }
        }

        // Load the device information from the xml-file
        public void LoadDeviceInfo()
        {
            try
            {
                OpenDocument();

                // The reads run in this order; when one throws, the properties before it hold new
                // values and the rest keep their old ones.
                p_infoVersion = ReadElement(m_infoVersionTag);
                p_firmwareVersion = ReadElement(m_firmwareVersionTag);
                p_kernelVersion = ReadElement(m_kernelVersionTag);
                p_fpgaVersion = ReadElement(m_fpgaVersionTag);
                p_PCBId = ReadElement(m_PCBIdTag);
                p_PCBIssue = ReadElement(m_PCBIssueTag);
                p_procesId = ReadElement(m_procesIdTag);
                p_PCBNr = ReadElement(m_PCBNrTag);
                p_eqNr = ReadElement(m_eqNrTag);
                p_ubootVersion = ReadElement(m_ubootVersionTag);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading database configuration parameters: " + ex.Message, Log.Level.Error);
            }
            // Runs after success and after a caught error alike, so the logged values may be
            // partly old.
            Log.Instance.LogMsg("Loading: " + ToString(), Log.Level.Verbose);
        }

        /* --- Helper functions --- */
        public override string ToString()
        {
            string str = "XMLDeviceInfo ";
            str += "infoVersion " + p_infoVersion;
            str += ", firmwareVersion " + p_firmwareVersion;
            str += ", kernelVersion " + p_kernelVersion;
            str += ", fpgaVersion " + p_fpgaVersion;
            str += ", PCBId " + p_PCBId;
            str += ", PCBNr " + p_PCBNr;
            str += ", eqNr " + p_eqNr;
            str += ", PCBIssue " + p_PCBIssue;
            str += ", procesId " + p_procesId;
            return str;
        }
    }
}
