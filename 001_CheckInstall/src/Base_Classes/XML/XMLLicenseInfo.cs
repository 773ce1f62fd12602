/*
 * Moves license data between a LicenseInfo object and an XML file. The file has a general section,
 * LicenseParameters, holding serial, hardware code, user name and company, plus one section for
 * each license kind holding a single license number. The Load and Store methods shown here read or
 * write one section's entries through the base helpers without calling OpenDocument themselves,
 * and they log and swallow any exception. OpenDocument loads the file, and when the file or its
 * folder is missing, CreateNewDocument saves a fresh one holding only Time and Note. LoadLicenceNo
 * searches the license sections in a fixed order for the first numeric value.
 */
using System;

namespace CheckInstall.Base_Classes.XML
{
    using System.Xml;
    using System.IO;
    using CheckInstall.Base_Classes.License;

    public class XMLLicenseInfo : XML
    {
        /* --- Member --- */
        // Basic XML structure
        private string m_licenseElement = "LicenseParameters";

        // license counter
        private string m_licenseDealerElement = "DealerLicenseParameters";
        /// <summary>
        /// In the file, the Static kinds in member names are stored as Trending and the Dynamic
        /// kinds as Analysis, while the network kinds keep Static and Dynamic; lookups go by these
        /// exact strings.
        /// </summary>
        private string m_licenseStaticElement = "TrendingLicenseParameters";
        private string m_licenseStaticKMUSElement = "TrendingKMUSLicenseParameters";
        private string m_licenseDynamicElement = "AnalysisLicenseParameters";
        private string m_licenseDynamicKMUSElement = "AnalysisKMUSLicenseParameters";
        private string m_licenseDevelopmentElement = "DevelopmentLicenseParameters";
        private string m_licenseStaticNetworkElement = "StaticNetworkLicenseParameters";
        private string m_licenseStaticNetworkKMUSElement = "StaticNetworkKMUSLicenseParameters";
        private string m_licenseDynamicNetworkElement = "DynamicNetworkLicenseParameters";
        private string m_licenseDynamicNetworkKMUSElement = "DynamicNetworkKMUSLicenseParameters";

        // license counter
        private string m_licenseSerialNr = "Serial";
        /// <summary>
        /// Serial, HardwareCode, Username and Company are children of LicenseParameters; each
        /// ...License name below is the single child of its matching ...LicenseParameters section
        /// above.
        /// </summary>
        private string m_licenseHwCode = "HardwareCode";
        private string m_licenseDealerLicenseNr = "DealerLicense";
        private string m_licenseStaticLicenseNr = "TrendingLicense";
        private string m_licenseStaticKMUSLicenseNr = "TrendingKMUSLicense";
        private string m_licenseDynamicLicenseNr = "AnalysisLicense";
        private string m_licenseDynamicKMUSLicenseNr = "AnalysisKMUSLicense";
        private string m_licenseDevelopmentLicenseNr = "DevelopmentLicense";
        private string m_licenseStaticNetworkLicenseNr = "StaticNetworkLicense";
        private string m_licenseStaticNetworkKMUSLicenseNr = "StaticNetworkKMUSLicense";
        private string m_licenseDynamicNetworkLicenseNr = "DynamicNetworkLicense";
        private string m_licenseDynamicNetworkKMUSLicenseNr = "DynamicNetworkKMUSLicense";
        private string m_licenseUsername = "Username";
        private string m_licenseCompanyName = "Company";
        
        /// <summary>
        /// Static initializers complete before the parameterless constructor builds its path from
        /// these two, and neither initializer uses the other, so their order does not matter.
        /// </summary>
        private static string m_AllUsersPublicFolder = BLShared.GetAllUsersPublicFolder();
        private static string _CompanyLabel = "GARRALIA";

        /* --- Constructors ---*/
        public XMLLicenseInfo()
            : base( m_AllUsersPublicFolder + "\\Documents\\" + _CompanyLabel + "\\UAS\\license_uas2.xml")
        {
            // Becomes the Note text when CreateNewXML builds a new file.
            m_additionalNote = "Licence information";
        }

        /// <summary>
        /// Uses the given path as is, in place of the default license_uas2.xml location.
        /// </summary>
        public XMLLicenseInfo(string fullFileName) : base(fullFileName)
        {
            m_additionalNote = "Licence information";
        }

        // open the xml-file
        public override void OpenDocument()
        {
            try
            {
                // Without a resolver, Load does not fetch DTDs or external entities named in the
                // file.
                m_xmlDoc.XmlResolver = null;
                // Only missing-folder and missing-file errors are handled below; a malformed file
                // raises its exception unchanged, and no new file is created.
                m_xmlDoc.Load(p_FileName);
                Log.Instance.LogMsg("Opening XML file " + p_FileName, Log.Level.Verbose);
            }
            catch (System.IO.DirectoryNotFoundException exDirNot)
            {
                // A missing folder is handled like a missing file: a new file is created and
                // OpenDocument returns normally with a document that has no license sections yet.
                Log.Instance.LogMsg("XML file " + p_FileName + "not found", Log.Level.Warning);
                try
                {
                    CreateNewDocument();
                }
                catch
                {
                    // If creating the file also fails, the caller sees the original not-found
                    // message, while the creation error itself was logged inside CreateNewXML.
                    throw new Exception(exDirNot.Message);
                }
            }
            catch (System.IO.FileNotFoundException exFileNot)
            {
                Log.Instance.LogMsg("XML file " + p_FileName + "not found", Log.Level.Warning);
                try
                {
                    CreateNewDocument();
                }
                catch
                {
                    // Same fallback as for a missing folder: create, and on failure rethrow the
                    // not-found message.
                    throw new Exception(exFileNot.Message);
                }
            }
        }

        /// <summary>
        /// Calling this directly discards the loaded document and overwrites the file at p_FileName
        /// with one holding only Time and Note.
        /// </summary>
        public void CreateNewDocument()
        {
            Log.Instance.LogMsg("Creating new XML file " + p_FileName, Log.Level.Warning);
            // A new XmlDocument is needed because CreateNewXML appends a declaration and a root,
            // and appending a second root element to an already loaded document throws.
            m_xmlDoc = new XmlDocument();
            CreateNewXML();
        }

        // Reads the licence parameters from the xml file (message counter, license id,...)
        public void LoadDealerLicenceParameters(ref LicenseInfo li)
        {
            try
            {
                // li is passed by ref, so the assignment reaches the caller's variable even if
                // LicenseInfo is a struct; on a caught error p_DealerLicenseNr keeps its earlier
                // value.
                li.p_DealerLicenseNr = ReadSubElement(m_licenseDealerElement, m_licenseDealerLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading dealer license parameters: " + ex.Message, Log.Level.Error);
            }
            // Runs after a caught error as well, and the text holds tag names, so this line does
            // not show what was read.
            Log.Instance.LogMsg("Reading: " + ToString(), Log.Level.Verbose);
        }

        // Reads the licence parameters from the xml file (message counter, license id,...)
        public void LoadStaticLicenceParameters(ref LicenseInfo li)
        {
            try
            {
                // Reads the TrendingLicense child of TrendingLicenseParameters; only
                // p_StaticLicenseNr changes.
                li.p_StaticLicenseNr = ReadSubElement(m_licenseStaticElement, m_licenseStaticLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading static license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Reading: " + ToString(), Log.Level.Verbose);
        }

        // Reads the licence parameters from the xml file (message counter, license id,...)
        public void LoadStaticKMUSLicenceParameters(ref LicenseInfo li)
        {
            try
            {
                // Reads TrendingKMUSLicense under TrendingKMUSLicenseParameters; on a caught error
                // p_StaticKMUSLicenseNr is left as it was.
                li.p_StaticKMUSLicenseNr = ReadSubElement(m_licenseStaticKMUSElement, m_licenseStaticKMUSLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading static KMUS license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Reading: " + ToString(), Log.Level.Verbose);
        }

        // Reads the licence parameters from the xml file (message counter, license id,...)
        public void LoadDynamicLicenceParameters(ref LicenseInfo li)
        {
            try
            {
                // The Dynamic kind is read from AnalysisLicense under AnalysisLicenseParameters.
                li.p_DynamicLicenseNr = ReadSubElement(m_licenseDynamicElement, m_licenseDynamicLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading dynamic license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Reading: " + ToString(), Log.Level.Verbose);
        }

        // Reads the licence parameters from the xml file (message counter, license id,...)
        public void LoadDynamicKMUSLicenceParameters(ref LicenseInfo li)
        {
            try
            {
                // Reads AnalysisKMUSLicense under AnalysisKMUSLicenseParameters into
                // p_DynamicKMUSLicenseNr.
                li.p_DynamicKMUSLicenseNr = ReadSubElement(m_licenseDynamicKMUSElement, m_licenseDynamicKMUSLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading dynamic KMUS license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Reading: " + ToString(), Log.Level.Verbose);
        }

        // Reads the licence parameters from the xml file (message counter, license id,...)
        public void LoadStaticNetworkLicenceParameters(ref LicenseInfo li)
        {
            try
            {
                // Network kinds use their member names in the file: StaticNetworkLicense under
                // StaticNetworkLicenseParameters.
                li.p_StaticNetworkLicenseNr = ReadSubElement(m_licenseStaticNetworkElement, m_licenseStaticNetworkLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading static network license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Reading: " + ToString(), Log.Level.Verbose);
        }

        // Reads the licence parameters from the xml file (message counter, license id,...)
        public void LoadStaticNetworkKMUSLicenceParameters(ref LicenseInfo li)
        {
            try
            {
                // Reads StaticNetworkKMUSLicense under StaticNetworkKMUSLicenseParameters; a
                // caught error leaves the property unchanged.
                li.p_StaticNetworkKMUSLicenseNr = ReadSubElement(m_licenseStaticNetworkKMUSElement, m_licenseStaticNetworkKMUSLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading static network KMUS license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Reading: " + ToString(), Log.Level.Verbose);
        }

        // Reads the licence parameters from the xml file (message counter, license id,...)
        public void LoadDynamicNetworkLicenceParameters(ref LicenseInfo li)
        {
            try
            {
                // Reads DynamicNetworkLicense under DynamicNetworkLicenseParameters.
                li.p_DynamicNetworkLicenseNr = ReadSubElement(m_licenseDynamicNetworkElement, m_licenseDynamicNetworkLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading dynamic network license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Reading: " + ToString(), Log.Level.Verbose);
        }

        // Reads the licence parameters from the xml file (message counter, license id,...)
        public void LoadDynamicNetworkKMUSLicenceParameters(ref LicenseInfo li)
        {
            try
            {
                // Reads DynamicNetworkKMUSLicense under DynamicNetworkKMUSLicenseParameters.
                li.p_DynamicNetworkKMUSLicenseNr = ReadSubElement(m_licenseDynamicNetworkKMUSElement, m_licenseDynamicNetworkKMUSLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading dynamic network KMUS license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Reading: " + ToString(), Log.Level.Verbose);
        }

        // Reads the licence parameters from the xml file (message counter, license id,...)
        public void LoadDevelopmentLicenceParameters(ref LicenseInfo li)
        {
            try
            {
                // Reads DevelopmentLicense under DevelopmentLicenseParameters; this section is
                // also searched by LoadLicenceNo, after the trending and analysis sections.
                li.p_DevelopmentLicenseNr = ReadSubElement(m_licenseDevelopmentElement, m_licenseDevelopmentLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading development license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Reading: " + ToString(), Log.Level.Verbose);
        }

        // Reads the licence parameters from the xml file (message counter, license id,...)
        public void LoadLicenceParameters(ref LicenseInfo li)
        {
            try
            {
                // Four reads in order Company, Username, HardwareCode, Serial; if one throws, the
                // earlier ones are already set on li and the later ones keep their old values.
                li.p_Company = ReadSubElement(m_licenseElement, m_licenseCompanyName);
                li.p_Username = ReadSubElement(m_licenseElement, m_licenseUsername);

                li.p_HardwareCode = ReadSubElement(m_licenseElement, m_licenseHwCode);
                li.p_SerialNr = ReadSubElement(m_licenseElement, m_licenseSerialNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error reading license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Reading: " + ToString(), Log.Level.Verbose);
        }

        // Reads the first licence number in the file (dealer, trending, analysis, development,
        // network); 0 when there is none
        public int LoadLicenceNo()
        {
            // Each row pairs a section element with its child, and row order is the search
            // priority: a numeric dealer entry wins over every later one.
            string[,] tags = {
                { m_licenseDealerElement, m_licenseDealerLicenseNr },
                { m_licenseStaticElement, m_licenseStaticLicenseNr },
                { m_licenseStaticKMUSElement, m_licenseStaticKMUSLicenseNr },
                { m_licenseDynamicElement, m_licenseDynamicLicenseNr },
                { m_licenseDynamicKMUSElement, m_licenseDynamicKMUSLicenseNr },
                { m_licenseDevelopmentElement, m_licenseDevelopmentLicenseNr },
                { m_licenseStaticNetworkElement, m_licenseStaticNetworkLicenseNr },
                { m_licenseStaticNetworkKMUSElement, m_licenseStaticNetworkKMUSLicenseNr },
                { m_licenseDynamicNetworkElement, m_licenseDynamicNetworkLicenseNr },
                { m_licenseDynamicNetworkKMUSElement, m_licenseDynamicNetworkKMUSLicenseNr } };
            try
            {
                // GetLength(0) is the number of rows, ten here, one for each license section.
                for (int i = 0; i < tags.GetLength(0); i++)
                {
                    int licenceNo;
                    // TryParse skips null, empty, non-numeric and out-of-range text, so a dealer
                    // entry "abc" followed by a trending entry "1234" returns 1234. A sign and
                    // surrounding spaces are accepted, so " -7 " returns -7.
                    if (int.TryParse(ReadSubElement(tags[i, 0], tags[i, 1]), out licenceNo))
                        return licenceNo;
                }
            }
            catch (Exception ex)
            {
                // An exception in any row ends the search, so later rows are not tried and 0 is
                // returned even if they hold a number.
                Log.Instance.LogMsg("Error reading license number: " + ex.Message, Log.Level.Error);
            }
            // 0 stands for no number found, but a stored "0" also returns 0, so the two cases
            // cannot be told apart by the caller.
            return 0;
        }

        // Stores the licence parameters in the xml file (message counter, license id,...)
        public void StoreDealerLicenceParameters(LicenseInfo li)
        {
            try
            {
                // Writes p_DealerLicenseNr as DealerLicense under DealerLicenseParameters; a
                // failure is only logged, so the caller cannot tell the value was not stored.
                WriteSubElement(m_licenseDealerElement, m_licenseDealerLicenseNr, li.p_DealerLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error writing dealer license parameters: " + ex.Message, Log.Level.Error);
            }
            // Logged after a caught error too, and it shows tag names rather than the value
            // written.
            Log.Instance.LogMsg("Writing: " + ToString(), Log.Level.Verbose);
        }

        // Stores the licence parameters in the xml file (message counter, license id,...)
        public void StoreStaticLicenceParameters(LicenseInfo li)
        {
            try
            {
                // Written as TrendingLicense under TrendingLicenseParameters, the pair
                // LoadStaticLicenceParameters reads back.
                WriteSubElement(m_licenseStaticElement, m_licenseStaticLicenseNr, li.p_StaticLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error writing static license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Writing: " + ToString(), Log.Level.Verbose);
        }

        // Stores the licence parameters in the xml file (message counter, license id,...)
        public void StoreStaticKMUSLicenceParameters(LicenseInfo li)
        {
            try
            {
                // Written as TrendingKMUSLicense under TrendingKMUSLicenseParameters.
                WriteSubElement(m_licenseStaticKMUSElement, m_licenseStaticKMUSLicenseNr, li.p_StaticKMUSLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error writing static KMUS license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Writing: " + ToString(), Log.Level.Verbose);
        }

        // Stores the licence parameters in the xml file (message counter, license id,...)
        public void StoreDynamicLicenceParameters(LicenseInfo li)
        {
            try
            {
                // Written as AnalysisLicense under AnalysisLicenseParameters, the pair
                // LoadDynamicLicenceParameters reads back.
                WriteSubElement(m_licenseDynamicElement, m_licenseDynamicLicenseNr, li.p_DynamicLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error writing dynamic license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Writing: " + ToString(), Log.Level.Verbose);
        }

        // Stores the licence parameters in the xml file (message counter, license id,...)
        public void StoreDynamicKMUSLicenceParameters(LicenseInfo li)
        {
            try
            {
                // Written as AnalysisKMUSLicense under AnalysisKMUSLicenseParameters.
                WriteSubElement(m_licenseDynamicKMUSElement, m_licenseDynamicKMUSLicenseNr, li.p_DynamicKMUSLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error writing dynamic KMUS license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Writing: " + ToString(), Log.Level.Verbose);
        }

        // Stores the licence parameters in the xml file (message counter, license id,...)
        public void StoreDevelopmentLicenceParameters(LicenseInfo li)
        {
            try
            {
                // Written as DevelopmentLicense under DevelopmentLicenseParameters.
                WriteSubElement(m_licenseDevelopmentElement, m_licenseDevelopmentLicenseNr, li.p_DevelopmentLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error writing development license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Writing: " + ToString(), Log.Level.Verbose);
        }

        // Stores the licence parameters in the xml file (message counter, license id,...)
        public void StoreStaticNetworkLicenceParameters(LicenseInfo li)
        {
            try
            {
                // Written as StaticNetworkLicense under StaticNetworkLicenseParameters.
                WriteSubElement(m_licenseStaticNetworkElement, m_licenseStaticNetworkLicenseNr, li.p_StaticNetworkLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error writing static network license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Writing: " + ToString(), Log.Level.Verbose);
        }

        // Stores the licence parameters in the xml file (message counter, license id,...)
        public void StoreStaticNetworkKMUSLicenceParameters(LicenseInfo li)
        {
            try
            {
                // Written as StaticNetworkKMUSLicense under StaticNetworkKMUSLicenseParameters.
                WriteSubElement(m_licenseStaticNetworkKMUSElement, m_licenseStaticNetworkKMUSLicenseNr, li.p_StaticNetworkKMUSLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error writing static network KMUS license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Writing: " + ToString(), Log.Level.Verbose);
        }

        // Stores the licence parameters in the xml file (message counter, license id,...)
        public void StoreDynamicNetworkLicenceParameters(LicenseInfo li)
        {
            try
            {
                // Written as DynamicNetworkLicense under DynamicNetworkLicenseParameters.
                WriteSubElement(m_licenseDynamicNetworkElement, m_licenseDynamicNetworkLicenseNr, li.p_DynamicNetworkLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error writing dynamic network license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Writing: " + ToString(), Log.Level.Verbose);
        }

        // Stores the licence parameters in the xml file (message counter, license id,...)
        public void StoreDynamicNetworkKMUSLicenceParameters(LicenseInfo li)
        {
            try
            {
                // Written as DynamicNetworkKMUSLicense under DynamicNetworkKMUSLicenseParameters,
                // the last row LoadLicenceNo searches.
                WriteSubElement(m_licenseDynamicNetworkKMUSElement, m_licenseDynamicNetworkKMUSLicenseNr, li.p_DynamicNetworkKMUSLicenseNr);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error writing dynamic network KMUS license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Writing: " + ToString(), Log.Level.Verbose);
        }

        // Stores the licence parameters in the xml file (message counter, license id,...)
        public void StoreLicenceParameters(LicenseInfo li)
        {
            try
            {
                // Written in order Serial, HardwareCode, Username, Company, the reverse of
                // LoadLicenceParameters; if a write throws, the entries before it are already
                // updated and the rest are not.
                WriteSubElement(m_licenseElement, m_licenseSerialNr, li.p_SerialNr);
                WriteSubElement(m_licenseElement, m_licenseHwCode, li.p_HardwareCode);
                WriteSubElement(m_licenseElement, m_licenseUsername, li.p_Username);
                WriteSubElement(m_licenseElement, m_licenseCompanyName, li.p_Company);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error writing license parameters: " + ex.Message, Log.Level.Error);
            }
            Log.Instance.LogMsg("Writing: " + ToString(), Log.Level.Verbose);
        }

        /// <summary>
        /// Builds the starting document in m_xmlDoc: declaration, root named by m_rootElement, then
        /// Time followed by Note, saved to p_FileName.
        /// </summary>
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
                // Current-culture text, so the same instant is written differently under different
                // regional settings.
                elemTime.InnerText = DateTime.Now.ToString();
                // The root is still empty, so LastChild is null and InsertAfter puts Time first;
                // Note below then follows it.
                xmlRoot.InsertAfter(elemTime, xmlRoot.LastChild);
                strDbg += "Time " + elemTime.InnerText;

                XmlElement elemNote = m_xmlDoc.CreateElement("Note");
                elemNote.InnerText = m_additionalNote;
                xmlRoot.InsertAfter(elemNote, xmlRoot.LastChild);
                strDbg += "Note " + elemNote.InnerText;

                // The root is attached only after its children are added, leaving the declaration
                // as the first node and the root as the second.
                m_xmlDoc.AppendChild(xmlRoot);
                xmlRoot = m_xmlDoc.DocumentElement;

                if (!(Directory.Exists(p_FileName)))
                {
                    // Creates every missing folder on the file's path and skips folders that
                    // exist, so Save below has its target folder.
                    Directory.CreateDirectory(Path.GetDirectoryName(p_FileName));
                }
                m_xmlDoc.Save(p_FileName);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error in CreateNewXML (" + strDbg + "): " + ex.Message, Log.Level.Error);
                // Rethrown as a plain Exception with only the message; OpenDocument catches it and
                // reports its own not-found message instead.
                throw new Exception(ex.Message);
            }
            // Reached only when the new file was saved.
            Log.Instance.LogMsg(strDbg, Log.Level.Warning);
        }

        // returns the names of the xml tags as a string
        public override string ToString()
        {
            string str = "XMLAppConfig: ";
            str += "DealerLicenceNr " + m_licenseDealerLicenseNr;
            str += ", TrendingLicenceNr " + m_licenseStaticLicenseNr;
            str += ", TrendingKMUSLicenceNr " + m_licenseStaticKMUSLicenseNr;
            str += ", AnalysisLicenceNr " + m_licenseDynamicLicenseNr;
            str += ", AnalysisKMUSLicenceNr " + m_licenseDynamicKMUSLicenseNr;
            str += ", StaticNetworkLicenceNr " + m_licenseStaticNetworkLicenseNr;
            str += ", StaticNetworkKMUSLicenceNr " + m_licenseStaticNetworkKMUSLicenseNr;
            str += ", DynamicNetworkLicenceNr " + m_licenseDynamicNetworkLicenseNr;
            str += ", DynamicNetworkKMUSLicenceNr " + m_licenseDynamicNetworkKMUSLicenseNr;
            str += ", SerialNr " + m_licenseSerialNr;
            str += ", HardwareCode " + m_licenseHwCode;
            str += ", Username " + m_licenseUsername;
            str += ", Company " + m_licenseCompanyName;
            return str;
        }
    }
}
