/*
 * Keeps device connection settings in an XML file: an IP address for one device model, a com port
 * for another, and a USB-or-network mode with an address shared by a device family. Every Load and
 * Store method first calls OpenDocument, then reads or writes one or two child entries under the
 * DeviceConnections element through the base class helpers. Each method catches and logs any
 * exception. Load methods report failure by returning false, while Store methods only log it.
 * LoadSDTDeviceIP is the one reader that keeps its result in the object, in CustomIP and usbMode.
 * CreateNewXML builds and saves a starting file holding a Time and a Note entry.
 */
namespace CheckInstall.Base_Classes.XML
{
    using System;
    using System.Xml;
    using System.IO;
    
    public class XMLDeviceConnection : XML
    {
        /* --- Member --- */
        // Basic XML structure
        private string m_devConElement = "DeviceConnections";
        /// <summary>
        /// Static initializers run in textual order, so this must stay above m_FileName; placed
        /// below, it would still be null when the path is built and that folder segment would drop
        /// out of the path.
        /// </summary>
        private static string _CompanyLabel = "GARRALIA";
        /// <summary>
        /// Computed once when the type is first used and read by the parameterless constructor, so
        /// assigning it later affects only objects created afterwards.
        /// </summary>
        public static string m_FileName = BLShared.GetAllUsersPublicFolder() + "\\Documents\\" + _CompanyLabel + "\\UAS\\deviceConnection.xml";
        // Specific data in XML structure

        // GARRALIA270 IP address
        private string m_devConGARRALIA270_IPAddress = "GARRALIA270IP";

        // GARRALIA170 com port
        private string m_devConGARRALIA170_ComPort = "GARRALIA170ComPort";

        // The device: USB or network mode, and the network address
        private string m_devConUSBMode = "DeviceUSBMode";
        private string m_devConCustomIP = "DeviceCustomIP";

        // Filled by LoadSDTDeviceIP / LoadGARRALIADeviceIP
        public string CustomIP { get; private set; }
        /// <summary>
        /// Starts as true, so an object that has never loaded a connection, or whose load found no
        /// address, reports USB mode while CustomIP stays null.
        /// </summary>
        public bool usbMode { get; private set; } = true;

        /* --- Constructors ---*/
        public XMLDeviceConnection()
            : base(m_FileName)
        {
            m_additionalNote = "Device connectivity parameter file";
        }

        public XMLDeviceConnection(string filename)
            : base(filename)
        {
            m_additionalNote = "Device connectivity parameter file";
        }

        // Reads the ip address for the GARRALIA270 device from the xml file
        public bool LoadGARRALIA270IP(ref string ip)
        {
            try
            {
                // OpenDocument runs before every read; if it or the read throws, ip keeps the
                // caller's value and false is returned.
                OpenDocument();
                ip = ReadSubElement(m_devConElement, m_devConGARRALIA270_IPAddress);
                Log.Instance.LogMsg("Reading GARRALIA270 IP address: " + ip, Log.Level.Verbose);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading GARRALIA270 IP address: " + ex.Message, Log.Level.Error);
                return false;
            }
            return true;
        }

        // Stores the ip address of the GARRALIA270 device in a xml-file
        public void StoreGARRALIA270IP(string ip)
        {
            try
            {
                // A failure here is only logged, so the caller gets no sign that the value was not
                // written.
                OpenDocument();
                WriteSubElement(m_devConElement, m_devConGARRALIA270_IPAddress, ip);
                Log.Instance.LogMsg("Reading GARRALIA270 IP address: " + ip, Log.Level.Verbose);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading GARRALIA270 IP address: " + ex.Message, Log.Level.Error);
            }
        }

        // Reads the com port for the GARRALIA170 device from the xml file
        public bool LoadGARRALIA170ComPort(ref string comPort)
        {
            // Same contract as LoadGARRALIA270IP: false on any exception, and the ref value is
            // untouched.
            try
            {
                OpenDocument();
                comPort = ReadSubElement(m_devConElement, m_devConGARRALIA170_ComPort);
                Log.Instance.LogMsg("Reading GARRALIA170 Com port: " + comPort, Log.Level.Verbose);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading GARRALIA170 Com port: " + ex.Message, Log.Level.Error);
                return false;
            }
            return true;
        }

        // Stores the com port of the GARRALIA170 device in a xml-file
        public void StoreGARRALIA170ComPort(string comPort)
        {
            try
            {
                OpenDocument();
                WriteSubElement(m_devConElement, m_devConGARRALIA170_ComPort, comPort);
                Log.Instance.LogMsg("Reading GARRALIA170 Com port: " + comPort, Log.Level.Verbose);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading GARRALIA170 Com port: " + ex.Message, Log.Level.Error);
            }
        }

        // Reads the stored connection mode and address of the device; false when none is stored
        public bool LoadSDTDeviceIP()
        {
            try
            {
                OpenDocument();
                // A null result counts as no stored connection, and the method returns false
                // without touching CustomIP or usbMode.
                string ip = ReadSubElement(m_devConElement, m_devConCustomIP);
                if (ip == null)
                    return false;
                bool usb;
                // CustomIP is set before the mode is read, so if that second read throws, CustomIP
                // holds the new address, usbMode keeps its old value and false is returned.
                CustomIP = ip;
                // A missing or non-boolean mode falls back to USB: TryParse fails, its negation is
                // true, and so is the whole expression. Only a parsable value decides, so "False"
                // gives false and "true" gives true, since parsing ignores case.
                usbMode = !bool.TryParse(ReadSubElement(m_devConElement, m_devConUSBMode), out usb) || usb;
                Log.Instance.LogMsg("Reading device connection: USB " + usbMode + ", IP address " + ip, Log.Level.Verbose);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading device connection: " + ex.Message, Log.Level.Error);
                return false;
            }
            return true;
        }

        // The GARRALIA device family uses the same stored connection
        public bool LoadGARRALIADeviceIP()
        {
            return LoadSDTDeviceIP();
        }

        // Stores the connection mode and address of the device
        public void StoreSDTDeviceIP(bool usbMode, string ip)
        {
            try
            {
                OpenDocument();
                // bool.ToString writes "True" or "False", which LoadSDTDeviceIP parses back
                // unchanged. The parameter hides the usbMode property, and neither property is
                // updated here; they change only on the next load.
                WriteSubElement(m_devConElement, m_devConUSBMode, usbMode.ToString());
                WriteSubElement(m_devConElement, m_devConCustomIP, ip);
                Log.Instance.LogMsg("Storing device connection: USB " + usbMode + ", IP address " + ip, Log.Level.Verbose);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error storing device connection: " + ex.Message, Log.Level.Error);
            }
        }

        protected override void CreateNewXML()
        {
            XmlElement xmlRoot;
            string strDbg = "new XML header: ";
            try
            {
                // write header
                XmlDeclaration xmlDec = m_xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                m_xmlDoc.AppendChild(xmlDec);

                //root node
                xmlRoot = m_xmlDoc.CreateElement(m_rootElement);

                XmlElement elemTime = m_xmlDoc.CreateElement("Time");
                elemTime.InnerText = DateTime.Now.ToString();
                // With the root still empty, LastChild is null and InsertAfter puts Time first;
                // Note then goes after Time, so the file lists Time, then Note.
                xmlRoot.InsertAfter(elemTime, xmlRoot.LastChild);
                strDbg += "Time " + elemTime.InnerText;

                XmlElement elemNote = m_xmlDoc.CreateElement("Note");
                elemNote.InnerText = m_additionalNote;
                xmlRoot.InsertAfter(elemNote, xmlRoot.LastChild);
                strDbg += "Note " + elemNote.InnerText;

                m_xmlDoc.AppendChild(xmlRoot);
                xmlRoot = m_xmlDoc.DocumentElement;

                if (!(Directory.Exists(p_FileName)))
                {
                    // CreateDirectory creates every missing folder on the path and skips folders
                    // that exist.
                    Directory.CreateDirectory(Path.GetDirectoryName(p_FileName));
                }
                m_xmlDoc.Save(p_FileName);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error in CreateNewXML (" + strDbg + "): " + ex.Message, Log.Level.Error);
                // Callers get a plain Exception carrying only the message; the progress in strDbg
                // appears only in the log line.
                throw new Exception(ex.Message);
            }
            Log.Instance.LogMsg(strDbg, Log.Level.Warning);
        }
    }
}
