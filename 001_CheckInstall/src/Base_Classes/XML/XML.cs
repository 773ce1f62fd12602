/*
 * Wraps an XmlDocument that is backed either by a file path or, when m_configFileName is null, by
 * the XML text in m_xmlStream. OpenDocument loads from the chosen source. If the file or its
 * directory is missing, it builds and saves a skeleton through CreateNewXML. The protected Read
 * helpers scan the direct children of the document element by local name. The Write helpers create
 * missing elements and then persist straight away, either by saving the file or by re-serializing
 * into m_xmlStream with ToString. OpenDocument (or CreateNewXML on an empty document) must run
 * before any read or write. After CloseDocument, every helper that touches m_xmlDoc fails.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;
using CheckInstall.Base_Classes;
using CheckInstall.Logger;

namespace CheckInstall.Base_Classes.XML
{
    /// <summary>
    /// Base class to read/write XML files. Must be inherited by specific functions to read/write the actual file content.
    /// </summary>
    public class XML
    {
        #region variables

        // company
        private static string _CompanyLabel = "GARRALIA";

        /// <summary>
        /// The field initializer runs before any constructor body. Constructors that take a
        /// filename therefore overwrite this default, while the parameterless one keeps it. The
        /// path is built under the public folder as Documents, then the _CompanyLabel folder, then
        /// UAS\default.xml.
        /// </summary>
        private   string m_configFileName = BLShared.GetAllUsersPublicFolder() + @"\Documents\" + _CompanyLabel + @"\UAS\default.xml";
        /// <summary>
        /// Source text when no file name is set. In that mode every write replaces it with the
        /// current document's serialization.
        /// </summary>
        private   string m_xmlStream = "";
        /// <summary>
        /// Used as the root name by CreateNewXML and as the XPath that the write helpers use to
        /// locate the document element.
        /// </summary>
        protected string m_rootElement = "UltraWaveAnalysisConfiguration";
        protected string encrPasswd="ENCRYPTION_PASSWORD_PLACEHOLDER";

        protected string m_additionalNote="Global configuration parameters";
        protected XmlDocument m_xmlDoc = new XmlDocument();

        #endregion variables

        #region Constructors and Destructors

        /// <summary>
        /// Constructor(s)/Destructor
        /// </summary>
        public XML()
        {
        }

        /// <summary>
        /// The root element keeps its default name.
        /// </summary>
        public XML(string filename)
        {
            m_configFileName = filename;
            m_additionalNote = "XML Object created to read parameters.";
        }

        public XML(string filename, string root)
        {
            m_configFileName = filename;
            m_rootElement = root;
        }

        /// <summary>
        /// Passing a null filename makes the instance stream-backed, so loads and saves go through
        /// m_xmlStream instead of disk.
        /// </summary>
        public XML(string filename, string root, string xmlStream)
        {
            m_xmlStream = xmlStream;
            m_configFileName = filename;
            m_rootElement = root;
        }

        #endregion

        #region XML Document functions

        /// <summary>
        /// Opens the document set in the configFileName member.
        /// If document is not found, creates a new XML.
        /// </summary>
        public virtual void OpenDocument()
        {
            try
            {
                // A null file name selects the in-memory text. A non-null name is loaded from disk
                // even if m_xmlStream is also set.
                if (m_configFileName != null)
                {
                    m_xmlDoc.Load(m_configFileName);
                    Log.Instance.LogMsg("Opening XML config file " + m_configFileName, Log.Level.Verbose);
                }
                else
                {
                    m_xmlDoc.LoadXml(m_xmlStream);
                    Log.Instance.LogMsg("Opening XML stream.", Log.Level.Verbose);
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                // Starts from a fresh XmlDocument so that CreateNewXML appends its declaration and
                // root to an empty document. The skeleton is then written to m_configFileName.
                Log.Instance.LogMsg("XML config file " + m_configFileName + "not found, creating new file\n" + ex.Message, Log.Level.Warning);
                m_xmlDoc = new XmlDocument();
                CreateNewXML();
            }
            catch (FileNotFoundException)
            {
                //this is not an error. It may be that 
                //by design, the file to be opened is not there. 
                Log.Instance.LogMsg("XML config file " + m_configFileName + "not found, creating new file", Log.Level.Warning);
                m_xmlDoc = new XmlDocument();
                CreateNewXML();

            }
            catch (Exception e)
            {
                // Any other failure, such as malformed XML or denied access, is only logged. No
                // exception reaches the caller, and m_xmlDoc keeps its previous state.
                Log.Instance.LogMsg("Cannot open XML document.\n" + e.Message, Log.Level.Warning);
            }
        }

        public virtual void CloseDocument()
        {
            // Later reads and writes throw until m_xmlDoc is assigned again.
            m_xmlDoc = null;
        }

        #endregion

        #region protected XML element functions

        /// <summary>
        /// Walks only the direct element children of xmlNode. It returns the InnerXml of the last
        /// child whose local name matches, or null when none does. Because InnerXml keeps markup, a
        /// stored "a &amp; b" comes back as "a &amp;amp; b".
        /// </summary>
        private string ReadInElement(XmlNode xmlNode, string name)
        {
            string XMLValue = null;
            try
            {
                foreach (XmlNode xmlInNode in xmlNode)
                {
                    if (xmlInNode.NodeType == XmlNodeType.Element)
                    {
                        if (xmlInNode.LocalName.Equals(name))
                        {
                            XMLValue = xmlInNode.InnerXml;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Error in ReadInElement: " + e.Message, Log.Level.Error);
                // Callers receive a plain System.Exception carrying only the message.
                throw new Exception(e.Message);
            }

            return XMLValue;
        }
        /// <summary>
        /// Collects every matching direct child, keyed by InnerXml, with InnerText as the value.
        /// For &lt;serial&gt;A1&lt;/serial&gt; both are "A1". They differ only for escaped or
        /// nested content. Two children with the same content make Hashtable.Add throw
        /// ArgumentException, which is logged and rethrown.
        /// </summary>
        private Hashtable ReadSomeInElement(XmlNode xmlNode, string name)
        {
            Hashtable table = new Hashtable();
            try
            {
                foreach (XmlNode xmlInNode in xmlNode)
                {
                    if (xmlInNode.NodeType == XmlNodeType.Element)
                    {
                        if (xmlInNode.LocalName.Equals(name))
                        {
                            table.Add(xmlInNode.InnerXml, xmlInNode.InnerText);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Error in ReadInElement: " + e.Message, Log.Level.Error);
                throw new Exception(e.Message);
            }

            return table;
        }

        /// <summary>
        /// Reads in an inner element from a node.
        /// </summary>
        /// <param name="element">XML Element where the subelement is.</param>
        /// <param name="name">Name of the subelement.</param>
        /// <returns>String with the value.</returns>
        protected string ReadSubElement(string element, string name)
        {
            // A document with no root element makes the foreach below throw
            // NullReferenceException, which is logged and rethrown.
            XmlElement root = m_xmlDoc.DocumentElement;
            string value = null;

            try
            {
                foreach (XmlNode xmlNode in root)
                {
                    if (xmlNode.LocalName.Equals(element))
                    {
                        // If several direct children share the element name, the result comes from
                        // the last one. The result is null when either the element or the
                        // subelement is absent.
                        value = ReadInElement(xmlNode, name);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Error in ReadSubElement: " + e.Message, Log.Level.Error);
                throw new Exception(e.Message);
            }

            return value;
        }

        /// <summary>
        /// Returns null when no element with that name exists under the root. It returns an empty
        /// Hashtable when the element exists but has no children with the given name.
        /// </summary>
        protected Hashtable ReadSubElements(string element, string name)
        {
            XmlElement root = m_xmlDoc.DocumentElement;
            Hashtable table = null;
            try
            {
                foreach (XmlNode xmlNode in root)
                {
                    if (xmlNode.LocalName.Equals(element))
                    {
                        table = ReadSomeInElement(xmlNode, name);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Error in ReadSubElement: " + e.Message, Log.Level.Error);
                throw new Exception(e.Message);
            }

            return table;
        }

        /// <summary>
        /// Returns the InnerXml of the last direct child of the root with the given local name, or
        /// null when there is none.
        /// </summary>
        protected string ReadElement(string element)
        {
            XmlElement root = m_xmlDoc.DocumentElement;
            string value = null;
            try
            {
                foreach (XmlNode xmlNode in root)
                {
                    if (xmlNode.LocalName.Equals(element))
                    {
                        value = xmlNode.InnerXml;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Error in ReadElement: " + e.Message, Log.Level.Error);
                throw new Exception(e.Message);
            }

            return value;
        }

        /// <summary>
        /// Searches in the new doc for a specific node. Useful to read parameters from old XML files.
        /// </summary>
        /// <param name="tag">Tag to search.</param>
        /// <returns>True if found.</returns>
        public bool IsNodeExists(string tag)
        {
            // Searches elements at any depth by local name, ignoring namespaces. The tag is
            // spliced into the XPath text, so a tag containing an apostrophe makes the expression
            // invalid and SelectSingleNode throws.
            XmlNode node = m_xmlDoc.SelectSingleNode("//*[local-name()='" + tag + "']");
            return (node != null);
        }

        /// <summary>
        /// Unlike the readers, this sets every matching child, not just the last. The value is
        /// parsed as an XML fragment, so text containing an unescaped "&lt;" or "&amp;" throws
        /// XmlException. If no child matches, a new element is appended. InsertAfter with a null
        /// reference node (an empty parent) inserts at the start, so this also works on a node with
        /// no children.
        /// </summary>
        private void WriteInElement(XmlNode xmlNode, string name, string value)
        {
            // Initialize write flag
            bool writen = false;
            try
            {
                foreach (XmlNode xmlInNode in xmlNode)
                {
                    if (xmlInNode.NodeType == XmlNodeType.Element)
                    {
                        if (xmlInNode.LocalName.Equals(name))
                        {
                            xmlInNode.InnerXml = value;
                            // Set write flag
                            writen = true;
                        }
                    }
                }
                if (writen == false)
                {
                    // if XML doc does not have the specific node, adds it.
                    XmlElement identry = m_xmlDoc.CreateElement(name);
                    identry.InnerXml = value;
                    xmlNode.InsertAfter(identry, xmlNode.LastChild);
                }

                // Every single write persists the whole document at once, to disk or back into
                // m_xmlStream.
                if (m_configFileName != null)
                {
                    m_xmlDoc.Save(m_configFileName);
                }
                else
                {
                    m_xmlStream = ToString();
                }
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Error in WriteInElement: " + e.Message, Log.Level.Error);
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Writes an inner element into a node.
        /// </summary>
        /// <param name="elementName">XML element where the subelement is.</param>
        /// <param name="name">Name of the subelement.</param>
        /// <param name="value">In this case, String value to be written in the node.</param>
        protected void WriteSubElement(string elementName, string name, string value)
        {
            try
            {
                XmlElement root = m_xmlDoc.DocumentElement;
                // This locates th appropriate node in the XML document. 
                // The document element node is returned.
                XmlNode rootNode = m_xmlDoc.SelectSingleNode(m_rootElement);
                XmlNode node = rootNode.SelectSingleNode(elementName);
                if (node == null)
                {
                    // if XML doc does not have the specific element, adds it.
                    XmlElement identry = m_xmlDoc.CreateElement(elementName);
                    // The new element is appended to the document element, which is the same node
                    // as rootNode when the lookup above succeeded.
                    root.InsertAfter(identry, root.LastChild);
                }
                // Looks the node up again so that node refers to the element that may have just
                // been inserted.
                node = rootNode.SelectSingleNode(elementName);
                WriteInElement(node, name, value);
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Error in WriteSubElement: " + e.Message, Log.Level.Error);
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Writes value as the inner XML of the node selected by m_rootElement. When that lookup
        /// finds nothing, it writes into a new elementName child appended to the document element.
        /// It then persists the document in the same way as WriteInElement.
        /// </summary>
        protected void WriteElement(string elementName, string value)
        {
            try
            {
                XmlElement root = m_xmlDoc.DocumentElement;
                // This locates th appropriate node in the XML document. 
                // The document element node is returned.
                XmlNode rootNode = m_xmlDoc.SelectSingleNode(m_rootElement);
                if (rootNode == null)
                {
                    // if XML doc does not have the specific element, adds it.
                    XmlElement identry = m_xmlDoc.CreateElement(elementName);
                    root.InsertAfter(identry, root.LastChild);
                    rootNode = identry;
                }
                rootNode.InnerXml = value;

                if (m_configFileName != null)
                {
                    m_xmlDoc.Save(m_configFileName);
                }
                else
                {
                    m_xmlStream = ToString();
                }
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Error in WriteSubElement: " + e.Message, Log.Level.Error);
                throw new Exception(e.Message);
            }
        }

        #endregion

        #region Other protected functions

        /// <summary>
        /// Appends an XML declaration and an empty root named m_rootElement, then persists the
        /// document. The document must be empty beforehand, because a second declaration or root
        /// makes AppendChild throw. The callers here replace m_xmlDoc before calling.
        /// </summary>
        protected virtual void CreateNewXML()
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
                root = m_xmlDoc.CreateElement(m_rootElement);
                m_xmlDoc.AppendChild(root);

                if (m_configFileName != null)
                {
                    if (!Directory.Exists(m_configFileName))
                    {
                        // Creates the parent folder of the file so that Save can succeed.
                        // CreateDirectory does nothing when the folder already exists.
                        Directory.CreateDirectory(Path.GetDirectoryName(m_configFileName));
                    }
                    m_xmlDoc.Save(m_configFileName);
                }
                else
                {
                    m_xmlStream = ToString();
                }

            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Error in CreateNewXML (" + message + "): " + e.Message, Log.Level.Error);
                throw new Exception(e.Message);
            }
            // Reached only on success, because the catch block rethrows.
            Log.Instance.LogMsg(message, Log.Level.Warning);
        }
        #endregion

        #region Public functions and events

        public string p_FileName
        {
            get { return m_configFileName; }
            // Setting null switches later OpenDocument calls and writes to stream mode.
            set { m_configFileName = value; }
        }

        public string p_XMLStream
        {
            get { return m_xmlStream; }
            set { m_xmlStream = value; }
        }

        /// <summary>
        /// Serializes the whole document, including the declaration, without indentation. The write
        /// helpers use it in stream mode, and the subclass uses it for logging.
        /// </summary>
        public override string ToString()
        {
            StringWriter tw = new StringWriter();
            XmlTextWriter xmlTW = new XmlTextWriter(tw);
            m_xmlDoc.WriteTo(xmlTW);
            return tw.ToString();
        }

        #endregion
    }
}
