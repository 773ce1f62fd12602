/*
 * Decides which licence kinds are valid on this machine and exposes the outcome through static
 * flags and numbers that the whole process shares. Each constructor runs CheckForValidLicence
 * unless it is passed false. That check clears all ten flags, reads the serial and hardware code
 * from the licence XML (a given file or the default one), and compares the stored hardware code
 * with a freshly generated one. Only on a match does it verify each kind's number in its own try
 * block. The static properties then answer queries, such as the active number or the bearing
 * database option, without rechecking. Separate helpers read the user name and company and decrypt
 * hex-encoded AES text.
 */
using System;
using CheckInstall.Base_Classes.XML;

namespace CheckInstall.Base_Classes.License
{
    public class LicenseLogic
    {
        #region variables
        /// <summary>
        /// This is set from the XML serial before the hardware comparison, so it is updated even
        /// when the hardware codes differ. Because it is static, the last check run by any instance
        /// determines its value.
        /// </summary>
        private static int m_serial;
        private static string m_serialNumber;
        /// <summary>
        /// A number is assigned only when its kind verifies. CheckForValidLicence resets the flags
        /// but not these strings, so read each number together with its flag, as p_LicenseNumber
        /// does.
        /// </summary>
        private static string m_staticNetworkLicenceNumber;  
        private static string m_staticNetworkKMUSLicenceNumber;
        private static string m_dynamicNetworkLicenceNumber;   
        private static string m_dynamicNetworkKMUSLicenceNumber;   
        private static string m_dealerLicenceNumber;
        private static string m_dynamicLicenceNumber;
        private static string m_dynamicKMUSLicenceNumber;
        private static string m_staticLicenceNumber;
        private static string m_staticKMUSLicenceNumber;
        private static string m_developmentLicenceNumber;

        /// <summary>
        /// This is an instance field. When it is empty, CheckForValidLicence opens the default
        /// licence XML; the string constructor sets it to a specific file.
        /// </summary>
        private string m_fullFileName = string.Empty;
        #endregion
        #region properties
        /// <summary>
        /// This is the only licence flag with a setter. Setting it changes what p_LicenseNumber,
        /// p_BearingDatabaseOption and CheckActiveLicence report until the next
        /// CheckForValidLicence clears it.
        /// </summary>
        public static bool p_DealerLicence
        {
            get { return m_dealerLicence; }
            set { m_dealerLicence = value; }
        }
        // Network licences may use a remote database server: single seat (static/dynamic network)
        // and master (their KMUS forms).
        public static bool p_SingleLicense
        {
            // Example: with only the dynamic network licence verified, this is true and
            // p_MasterLicense is false.
            get { return m_staticNetworkLicence || m_dynamicNetworkLicence; }
        }
        public static bool p_MasterLicense
        {
            get { return m_staticNetworkKMUSLicence || m_dynamicNetworkKMUSLicence; }
        }
        // The bearing database comes with the analysis (dynamic), development and dealer licences.
        public static bool p_BearingDatabaseOption
        {
            get
            {
                // Static kinds alone never enable this. A machine with only the static, static
                // KMUS or static network licences gets false.
                return m_dealerLicence || m_developmentLicence || m_dynamicLicence || m_dynamicKMUSLicence
                    || m_dynamicNetworkLicence || m_dynamicNetworkKMUSLicence;
            }
        }
        // Number of the active licence, in the order of the splash text; empty without a licence.
        public static string p_LicenseNumber
        {
            get
            {
                // The first verified kind in this order wins. For example, with both the dealer
                // and the static licence valid, the dealer number is returned.
                if (m_dealerLicence) return m_dealerLicenceNumber;
                if (m_staticLicence) return m_staticLicenceNumber;
                if (m_staticKMUSLicence) return m_staticKMUSLicenceNumber;
                if (m_dynamicLicence) return m_dynamicLicenceNumber;
                if (m_dynamicKMUSLicence) return m_dynamicKMUSLicenceNumber;
                if (m_developmentLicence) return m_developmentLicenceNumber;
                if (m_staticNetworkLicence) return m_staticNetworkLicenceNumber;
                if (m_staticNetworkKMUSLicence) return m_staticNetworkKMUSLicenceNumber;
                if (m_dynamicNetworkLicence) return m_dynamicNetworkLicenceNumber;
                if (m_dynamicNetworkKMUSLicence) return m_dynamicNetworkKMUSLicenceNumber;
                return string.Empty;
            }
        }
        /// <summary>
        /// These read-only flags reflect the last CheckForValidLicence run in any instance, because
        /// the backing fields are static.
        /// </summary>
        public static bool p_StaticLicence
        {
            get { return m_staticLicence; }
        }
        public static bool p_StaticKMUSLicence
        {
            get { return m_staticKMUSLicence; }
        }
        public static bool p_DynamicLicence
        {
            get { return m_dynamicLicence; }
        }
        public static bool p_DynamicKMUSLicence
        {
            get { return m_dynamicKMUSLicence; }
        }
        public static bool p_DevelopmentLicence
        {
            get { return m_developmentLicence; }
        }
        public static bool p_StaticNetworkLicence
        {
            get { return m_staticNetworkLicence; }
        }
        public static bool p_StaticNetworkKMUSLicence
        {
            get { return m_staticNetworkKMUSLicence; }
        }
        public static bool p_DynamicNetworkLicence
        {
            get { return m_dynamicNetworkLicence; }
        }
        public static bool p_DynamicNetworkKMUSLicence
        {
            get { return m_dynamicNetworkKMUSLicence; }
        }
        /// <summary>
        /// This stays 0 until a check converts a serial. It keeps its previous value when a later
        /// check returns early on the length tests.
        /// </summary>
        public static int p_Serial
        {
            get { return m_serial; }
        }
        /// <summary>
        /// This is the decimal text of the converted serial, so leading zeros in the XML are
        /// dropped. For example, "001234" is stored as "1234".
        /// </summary>
        public static string p_SerialNumber
        {
            get { return m_serialNumber; }
        }
        public static string p_DealerLicenceNumber
        {
            get { return m_dealerLicenceNumber; }
        }
        public static string p_DynamicLicenceNumber
        {
            get { return m_dynamicLicenceNumber; }
        }
        public static string p_DynamicKMUSLicenceNumber
        {
            get { return m_dynamicKMUSLicenceNumber; }
        }
        public static string p_StaticLicenceNumber
        {
            get { return m_staticLicenceNumber; }
        }
        public static string p_StaticKMUSLicenceNumber
        {
            get { return m_staticKMUSLicenceNumber; }
        }
        public static string p_DevelopmentLicenceNumber
        {
            get { return m_developmentLicenceNumber; }
        }
        public static string p_DynamicNetworkLicenceNumber
        {
            get { return m_dynamicNetworkLicenceNumber; }
        }
        public static string p_DynamicNetworkKMUSLicenceNumber
        {
            get { return m_dynamicNetworkKMUSLicenceNumber; }
        }
        public static string p_StaticNetworkLicenceNumber
        {
            get { return m_staticNetworkLicenceNumber; }
        }
        public static string p_StaticNetworkKMUSLicenceNumber
        {
            get { return m_staticNetworkKMUSLicenceNumber; }
        }
        #endregion
        /// <summary>
        /// These flags start false. CheckForValidLicence also resets them at its start, so after
        /// any run only the kinds verified in that run are set.
        /// </summary>
        private static bool m_staticNetworkLicence = false;
        private static bool m_staticNetworkKMUSLicence = false;
        private static bool m_dynamicNetworkLicence = false;
        private static bool m_dynamicNetworkKMUSLicence = false;
        private static bool m_dealerLicence = false;
        private static bool m_dynamicLicence = false;
        private static bool m_dynamicKMUSLicence = false;
        private static bool m_staticLicence = false;
        private static bool m_staticKMUSLicence = false;
        private static bool m_developmentLicence = false;
		/// <summary>
		/// Runs the full check against the default licence XML. The result is available only
		/// through the static properties or CheckActiveLicence.
		/// </summary>
		public LicenseLogic()
		{
            CheckForValidLicence();
		}

        /// <summary>
        /// Passing false skips the check, so the static properties keep the results of any earlier
        /// check by another instance.
        /// </summary>
        public LicenseLogic(bool checkLicence)
        {
            if (checkLicence)
            {
                CheckForValidLicence();
            }
        }
        /// <summary>
        /// Checks the given licence file instead of the default. An empty string behaves like the
        /// parameterless constructor, because CheckForValidLicence then opens the default XML.
        /// </summary>
        public LicenseLogic(string fullFileName)
        {
            m_fullFileName = fullFileName;
            CheckForValidLicence();
        }

        /// <summary>
        /// Reads the static flags only and does not reread the XML, so it reports the last check
        /// made by any instance. Returns true when at least one of the ten kinds verified.
        /// </summary>
        public bool CheckActiveLicence()
        {
            if (m_dealerLicence || 
                m_staticLicence ||
                m_staticKMUSLicence ||
                m_dynamicLicence ||
                m_dynamicKMUSLicence ||
                m_developmentLicence ||
                m_staticNetworkLicence ||
                m_staticNetworkKMUSLicence ||
                m_dynamicNetworkLicence ||
                m_dynamicNetworkKMUSLicence)
                return true;
            else
                return false;
        }
        //check the licence for this machine and set the corresponding licence
        public bool CheckForValidLicence()
        {
            // The flags are reset first, so kinds from an earlier run cannot survive a check that
            // now fails, returns early, or throws.
            m_dealerLicence = false;
            m_staticLicence = false;
            m_staticKMUSLicence = false;
            m_dynamicLicence = false;
            m_dynamicKMUSLicence = false;
            m_developmentLicence = false;
            m_staticNetworkLicence = false;
            m_staticNetworkKMUSLicence = false;
            m_dynamicNetworkLicence = false;
            m_dynamicNetworkKMUSLicence = false;
            try
            {
                int serial = 0;
                int hardwareCode = 0;
                int licenceType;
                int realHardwareCode = 0;
                // One LicenseEncrypt instance verifies every kind. A second instance, hcode,
                // produces the hardware code that the stored one is compared with.
                LicenseEncrypt encrypt = new LicenseEncrypt();
                LicenseInfo licInfo = new CheckInstall.Base_Classes.License.LicenseInfo();
                XMLLicenseInfo xmlLic;
                //get licence parameters
                if (m_fullFileName != string.Empty) { 
                    xmlLic = new XMLLicenseInfo(m_fullFileName); 
                }
                else {
                    xmlLic = new XMLLicenseInfo(); 
                }
                // OpenDocument must come before any Load call. An exception here reaches the outer
                // catch while every flag is still false, so the method returns false.
                xmlLic.OpenDocument();
                xmlLic.LoadLicenceParameters(ref licInfo);
                // Both values need at least six characters; a shorter one returns false at once.
                // This return skips the splash messages below, so nothing is logged for that case.
                // A null value throws instead and is caught by the outer catch.
                if (licInfo.p_HardwareCode.Length < 6)
                    return false;
                if (licInfo.p_SerialNr.Length < 6)
                    return false;
                // Convert.ToInt32 throws on non-digits or on values beyond Int32. For example, a
                // ten-digit serial above 2147483647 ends the check in the outer catch with no
                // licence set.
                serial = System.Convert.ToInt32(licInfo.p_SerialNr);
                m_serial = serial;
                m_serialNumber = serial.ToString();
                hardwareCode = System.Convert.ToInt32(licInfo.p_HardwareCode);
                LicenseEncrypt hcode = new LicenseEncrypt();
                // The generated code comes back through the out parameter. The stored code must
                // equal it exactly; otherwise no kind is verified and all flags stay false.
                hcode.GenerateHardwareCode(out realHardwareCode);
                if (realHardwareCode == hardwareCode)
                {
                    // Each kind has its own try block. A missing or malformed entry for one kind
                    // leaves only that flag false, and the remaining kinds are still checked.
                    // licInfo is reused, and each Load call comes right before the read of its own
                    // field.
                    try
                    {
                        xmlLic.LoadDealerLicenceParameters(ref licInfo);
                        // licenceType holds the stored number as an integer. The verifier decides
                        // the flag from it together with serial and hardwareCode.
                        licenceType = System.Convert.ToInt32(licInfo.p_DealerLicenseNr);
                        m_dealerLicence = encrypt.VerifyDealerLicenceCode(serial, hardwareCode, licenceType);
                        if (m_dealerLicence)
                        {
                            // Only a verified number is kept, stored as its decimal text. A
                            // failing kind leaves its number string as it was.
                            m_dealerLicenceNumber = licenceType.ToString();
                        }
                    }
                    catch { }//no problem, leave false
                    try
                    {
                        xmlLic.LoadStaticLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_StaticLicenseNr);
                        m_staticLicence = encrypt.VerifyStaticLicenceCode(serial, hardwareCode, licenceType);
                        if (m_staticLicence)
                        {
                            m_staticLicenceNumber = licenceType.ToString();
                        }
                    }
                    catch { }//no problem, leave false
                    try
                    {
                        xmlLic.LoadStaticKMUSLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_StaticKMUSLicenseNr);
                        m_staticKMUSLicence = encrypt.VerifyStaticKMUSLicenceCode(serial, hardwareCode, licenceType);
                        if (m_staticKMUSLicence)
                        {
                            m_staticKMUSLicenceNumber = licenceType.ToString();
                        }
                    }
                    catch { }//no problem, leave false
                    try
                    {
                        xmlLic.LoadDynamicLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_DynamicLicenseNr);
                        m_dynamicLicence = encrypt.VerifyDynamicLicenceCode(serial, hardwareCode, licenceType);
                        if (m_dynamicLicence)
                        {
                            m_dynamicLicenceNumber = licenceType.ToString();
                        }
                    }
                    catch { }//no problem, leave false
                    try
                    {
                        xmlLic.LoadDynamicKMUSLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_DynamicKMUSLicenseNr);
                        m_dynamicKMUSLicence = encrypt.VerifyDynamicKMUSLicenceCode(serial, hardwareCode, licenceType);
                        if (m_dynamicKMUSLicence)
                        {
                            m_dynamicKMUSLicenceNumber = licenceType.ToString();
                        }
                    }
                    catch { }//no problem, leave false
                    try
                    {
                        xmlLic.LoadDevelopmentLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_DevelopmentLicenseNr);
                        m_developmentLicence = encrypt.VerifyDevelopmentLicenceCode(serial, hardwareCode, licenceType);
                        if (m_developmentLicence)
                        {
                            m_developmentLicenceNumber = licenceType.ToString();
                        }
                    }
                    catch { }//no problem, leave false
                    try
                    {
                        xmlLic.LoadStaticNetworkLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_StaticNetworkLicenseNr);
                        m_staticNetworkLicence = encrypt.VerifyStaticNetworkLicenceCode(serial, hardwareCode, licenceType);
                        if (m_staticNetworkLicence)
                        {
                            m_staticNetworkLicenceNumber = licenceType.ToString();
                        }
                    }
                    catch { }//no problem, leave false
                    // The KMUS form of each kind has its own XML entry and its own verifier,
                    // separate from its base kind, so the two can be valid independently.
                    try
                    {
                        xmlLic.LoadStaticNetworkKMUSLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_StaticNetworkKMUSLicenseNr);
                        m_staticNetworkKMUSLicence = encrypt.VerifyStaticNetworkKMUSLicenceCode(serial, hardwareCode, licenceType);
                        if (m_staticNetworkKMUSLicence)
                        {
                            m_staticNetworkKMUSLicenceNumber = licenceType.ToString();
                        }
                    }
                    catch { }//no problem, leave false
                    try
                    {
                        xmlLic.LoadDynamicNetworkLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_DynamicNetworkLicenseNr);
                        m_dynamicNetworkLicence = encrypt.VerifyDynamicNetworkLicenceCode(serial, hardwareCode, licenceType);
                        if (m_dynamicNetworkLicence)
                        {
                            m_dynamicNetworkLicenceNumber = licenceType.ToString();
                        }
                    }
                    catch { }//no problem, leave false
                    try
                    {
                        xmlLic.LoadDynamicNetworkKMUSLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_DynamicNetworkKMUSLicenseNr);
                        m_dynamicNetworkKMUSLicence = encrypt.VerifyDynamicNetworkKMUSLicenceCode(serial, hardwareCode, licenceType);
                        if (m_dynamicNetworkKMUSLicence)
                        {
                            m_dynamicNetworkKMUSLicenceNumber = licenceType.ToString();
                        }
                    }
                    catch { }//no problem, leave false
                }
            }
            catch(Exception e)
            {
                // This catch can only be reached before any kind is verified, because every
                // verification has its own inner catch. All flags are therefore false here, no
                // licence name follows in the splash, and the method returns false.
                Log.Instance.LogMsg("Error during license check: " + e.Message, Log.Level.Error);
                Log.Instance.LogMsg("Unknown license", Log.Level.SplashLicence);
            }
            // Only the first verified kind in this order is written to the splash, and nothing is
            // written when none verified. KMUS forms use their base kind's text: a lone static
            // KMUS licence shows Static license.
            if (m_dealerLicence)
                Log.Instance.LogMsg("Dealer license", Log.Level.SplashLicence);
            else if (m_staticLicence)
                Log.Instance.LogMsg("Static license", Log.Level.SplashLicence);
            else if (m_staticKMUSLicence)
                Log.Instance.LogMsg("Static license", Log.Level.SplashLicence);
            else if (m_dynamicLicence)
                Log.Instance.LogMsg("Dynamic license", Log.Level.SplashLicence);
            else if (m_dynamicKMUSLicence)
                Log.Instance.LogMsg("Dynamic license", Log.Level.SplashLicence);
            else if (m_developmentLicence)
                Log.Instance.LogMsg("Development license", Log.Level.SplashLicence);
            else if (m_staticNetworkLicence)
                Log.Instance.LogMsg("Static Network license", Log.Level.SplashLicence);
            else if (m_staticNetworkKMUSLicence)
                Log.Instance.LogMsg("Static Network license", Log.Level.SplashLicence);
            else if (m_dynamicNetworkLicence)
                Log.Instance.LogMsg("Dynamic Network license", Log.Level.SplashLicence);
            else if (m_dynamicNetworkKMUSLicence)
                Log.Instance.LogMsg("Dynamic Network license", Log.Level.SplashLicence);
               
            // Same test as CheckActiveLicence, applied to the flags just set in this run.
            if (m_dealerLicence || 
                m_staticLicence ||
                m_staticKMUSLicence ||
                m_dynamicLicence ||
                m_dynamicKMUSLicence ||
                m_developmentLicence ||
                m_staticNetworkLicence ||
                m_staticNetworkKMUSLicence ||
                m_dynamicNetworkLicence ||
                m_dynamicNetworkKMUSLicence)
                return true;
            else
                return false;
        }
        //load the licence information
        public void LoadUserInfo(ref string username, ref string company)
        {
            // There is no try block, so a failure to open or read the licence XML propagates to
            // the caller. It always uses the default file, never m_fullFileName.
            XMLLicenseInfo xmlLic = new XMLLicenseInfo();
            LicenseInfo licInfo = new CheckInstall.Base_Classes.License.LicenseInfo();
           
            xmlLic.OpenDocument();
            xmlLic.LoadLicenceParameters(ref licInfo);
            username = licInfo.p_Username;
            company = licInfo.p_Company;
        }
        //load the license company string
        public string LoadUserLicenceString()
        {
            // Returns the company when it is non-empty, else the user name, else an empty string.
            // Any exception, including one from a null company or user name, is logged as a
            // warning and yields the empty string.
            string licenceString = string.Empty;
            try
            {
                XMLLicenseInfo xmlLic = new XMLLicenseInfo();
                LicenseInfo licInfo = new CheckInstall.Base_Classes.License.LicenseInfo();
               
                xmlLic.OpenDocument();
                xmlLic.LoadLicenceParameters(ref licInfo);
                if (licInfo.p_Company.Length > 0)
                {
                    return licInfo.p_Company;
                }
                else if (licInfo.p_Username.Length > 0)
                {
                    return licInfo.p_Username;
                }
            }
            catch (Exception e)
            {
                Log.Instance.LogMsg("Could not load user licence information: " + e.Message, Log.Level.Warning);
            }
            return licenceString;
        }
        //Decrypt an AES encoding to a string
        public String Decrypt(String txt_Encrypted)
        {
            //  conversion of the encrypted string to their original state
            String txt_Password = null;

            try
            {
                Chilkat.Crypt2 crypt = new Chilkat.Crypt2();
                // The component must be unlocked before use. A failed unlock is logged as an error
                // and null is returned without attempting decryption.
                bool success = crypt.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                if (success != true)
                {
                    Log.Instance.LogMsg("Crypt component unlock failed", Log.Level.Error);
                    return null;
                }
                // These settings must match the ones used to encrypt the text: AES in CBC mode, a
                // 256-bit key, padding scheme 3, and hex as the text encoding of the ciphertext.
                crypt.CryptAlgorithm = "aes";
                crypt.CipherMode = "cbc";
                crypt.KeyLength = 256;
                crypt.PaddingScheme = 3;
                crypt.EncodingMode = "hex";
                // The IV and key are set from ASCII text, so each character supplies one byte. The
                // IV text has 16 characters, matching the AES block size required by CBC.
                string ivHex = "1234567890123456";
                crypt.SetEncodedIV(ivHex, "ascii");
                string keyHex = "YOUR_AES_KEY";
                crypt.SetEncodedKey(keyHex, "ascii");

                // EncodingMode is hex, so the input is hex-decoded before decryption and the plain
                // text is returned as a string.
                txt_Password = crypt.DecryptStringENC(txt_Encrypted);

            }
            catch (Exception e)
            {
                // Any failure here is logged, and null is returned through txt_Password.
                Log.Instance.LogMsg("Error decrypting Auth XML file: " + e.Message, Log.Level.Error);
            }

            return txt_Password;
        }
    }
}
