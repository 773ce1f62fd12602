/*
 * Re-runs the licence check in the background with its own static flags, separate from
 * LicenseLogic's. The constructor starts a System.Threading.Timer that first fires CheckEvent
 * after ten minutes. CheckEvent runs CheckForValidLicence and then stores a new timer whose delay
 * is a random whole number of minutes from zero to nine. CheckForValidLicence follows the same
 * steps as LicenseLogic's check, using the Recheck variants of the encrypt, info and XML classes,
 * but it stores no licence numbers and logs no splash text. The properties expose the stored flags
 * under the static, dynamic and network names.
 */
using System;
using System.Threading;
using CheckInstall.Base_Classes.XML;

namespace CheckInstall.Base_Classes.License
{
    public class LicenseLogicReCheck
    {
        #region variables
        /// <summary>
        /// This is set before the hardware comparison, so it changes even when the codes differ,
        /// and it is not reset at the start of a check.
        /// </summary>
        private static int m_serial;
        private static bool m_dealerLicence;
        /// <summary>
        /// Dynamic kinds are stored in the analysis fields and static kinds in the trending fields.
        /// CheckForValidLicence writes them that way, and the properties read them back under the
        /// static and dynamic names.
        /// </summary>
        private static bool m_analysisLicence;
        private static bool m_analysisKMUSLicence;
        private static bool m_trendingLicence;
        private static bool m_trendingKMUSLicence;
        private static bool m_developmentLicence;
        private static bool m_staticNetworkLicense;
        private static bool m_staticNetworkKMUSLicense;
        private static bool m_dynamicNetworkLicense;
        private static bool m_dynamicNetworkKMUSLicense;
        /// <summary>
        /// This is static, so the constructor and every CheckEvent call replace the one reference
        /// shared by all instances.
        /// </summary>
        private static System.Threading.Timer timer;
        #endregion

        public LicenseLogicReCheck()
        {
            TimerCallback timerDelegate = new TimerCallback(CheckEvent);
            // The callback runs on a thread-pool thread 600000 ms after construction, and this
            // timer repeats at the same interval.
            timer = new System.Threading.Timer(timerDelegate, null, 600000, 600000); // 1000 * 60 * 10 = 10 minutes
        }

        public void CheckEvent(object obj)
        {
            // The check refreshes the static flags that the properties and CheckActiveLicence
            // read.
            if (!CheckForValidLicence())
            {
            }

            // Sets the time for the timer function, to again execute after a random time is ellapsed
            // This will make sure that not all the cleints execsute in the same interval
            Random random = new Random();
            // Next(10) yields 0 to 9, giving delays in whole minutes. For example, 3 gives 180000
            // ms, so the new timer first fires three minutes later. A value of 0 fires at once,
            // and a period of 0 makes that timer fire only once.
            int randomNumber = random.Next(10);
            TimerCallback timerDelegate = new TimerCallback(CheckEvent);
            timer = new System.Threading.Timer(timerDelegate, null, (60000 * randomNumber), (60000 * randomNumber));
        }

        #region properties
        /// <summary>
        /// Reads and writes the dealer flag. A value set here holds only until the next check
        /// resets it.
        /// </summary>
        public static bool p_DemoLicence
        {
            get { return m_dealerLicence; }
            set { m_dealerLicence = value; }
        }
        /// <summary>
        /// This returns the trending field, which CheckForValidLicence fills from the static
        /// licence entry.
        /// </summary>
        public static bool p_StaticLicence
        {
            get { return m_trendingLicence; }
        }
        public static bool p_StaticKMUSLicence
        {
            get { return m_trendingKMUSLicence; }
        }
        /// <summary>
        /// This returns the analysis field, which CheckForValidLicence fills from the dynamic
        /// licence entry.
        /// </summary>
        public static bool p_DynamicLicence
        {
            get { return m_analysisLicence; }
        }
        public static bool p_DynamicKMUSLicence
        {
            get { return m_analysisKMUSLicence; }
        }
        public static bool p_DevelopmentLicence
        {
            get { return m_developmentLicence; }
        }
        public static bool p_StaticNetworkLicence
        {
            get { return m_staticNetworkLicense; }
        }
        public static bool p_StaticNetworkKMUSLicence
        {
            get { return m_staticNetworkKMUSLicense; }
        }
        public static bool p_DynamicNetworkLicence
        {
            get { return m_dynamicNetworkLicense; }
        }
        public static bool p_DynamicNetworkKMUSLicence
        {
            get { return m_dynamicNetworkKMUSLicense; }
        }
        public static int p_Serial
        {
            get { return m_serial; }
        }
        #endregion

        /// <summary>
        /// Reads only the static flags of this class, so it reflects the last recheck run and
        /// ignores LicenseLogic's flags.
        /// </summary>
        public bool CheckActiveLicence()
        {
            if (m_dealerLicence ||
                m_trendingLicence ||
                m_trendingKMUSLicence ||
                m_analysisLicence ||
                m_analysisKMUSLicence ||
                m_developmentLicence ||
                m_staticNetworkLicense ||
                m_staticNetworkKMUSLicense ||
                m_dynamicNetworkLicense ||
                m_dynamicNetworkKMUSLicense)
                return true;
            else
                return false;
        }

        //check the licence for this machine and set the corresponding licence
        public bool CheckForValidLicence()
        {
            // The flags are reset first, so a check that returns early or throws leaves no kind
            // set from a previous run.
            m_dealerLicence = false;
            m_trendingLicence = false;
            m_trendingKMUSLicence = false;
            m_analysisLicence = false;
            m_analysisKMUSLicence = false;
            m_developmentLicence = false;
            m_staticNetworkLicense = false;
            m_staticNetworkKMUSLicense = false;
            m_dynamicNetworkLicense = false;
            m_dynamicNetworkKMUSLicense = false;
            try
            {
                int serial = 0;
                int hardwareCode = 0;
                int licenceType;
                int realHardwareCode = 0;
                LicenseEncryptRecheck encrypt = new LicenseEncryptRecheck();
                LicenseInfoRecheck licInfo = new CheckInstall.Base_Classes.License.LicenseInfoRecheck();
                // This always reads the default licence XML; there is no file-name option as in
                // LicenseLogic.
                XMLLicenseInfoRecheck xmlLic = new XMLLicenseInfoRecheck();
                //get licence parameters
                xmlLic.OpenDocument();
                xmlLic.LoadLicenceParameters(ref licInfo);
                // A value shorter than six characters returns false immediately. A null value
                // throws and is caught by the outer catch.
                if (licInfo.p_HardwareCode.Length < 6)
                    return false;
                if (licInfo.p_SerialNr.Length < 6)
                    return false;
                // Convert.ToInt32 throws on non-digits or on values beyond Int32, which ends the
                // check with every flag false.
                serial = System.Convert.ToInt32(licInfo.p_SerialNr);
                m_serial = serial;
                hardwareCode = System.Convert.ToInt32(licInfo.p_HardwareCode);
                LicenseEncryptRecheck hcode = new LicenseEncryptRecheck();
                hcode.GenerateHardwareCode(out realHardwareCode);
                // Each kind is verified only when the stored hardware code equals the generated
                // one.
                if (realHardwareCode == hardwareCode)
                {
                    // Each kind is checked in its own try block, so a failure leaves only that
                    // flag false. Unlike LicenseLogic, only the flag is stored, never the number.
                    try
                    {
                        xmlLic.LoadDealerLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_DealerLicenseNr);
                        m_dealerLicence = encrypt.VerifyDealerLicenceCode(serial, hardwareCode, licenceType);
                    }
                    catch { }//no problem, leave false
                    try
                    {
                        xmlLic.LoadStaticLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_StaticLicenseNr);
                        m_trendingLicence = encrypt.VerifyStaticLicenceCode(serial, hardwareCode, licenceType);
                    }
                    catch { }//no problem, leave false
                    try
                    {
                        xmlLic.LoadStaticKMUSLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_StaticKMUSLicenseNr);
                        m_trendingKMUSLicence = encrypt.VerifyStaticKMUSLicenceCode(serial, hardwareCode, licenceType);
                    }
                    catch { }//no problem, leave false
                    try
                    {
                        xmlLic.LoadDynamicLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_DynamicLicenseNr);
                        m_analysisLicence = encrypt.VerifyDynamicLicenceCode(serial, hardwareCode, licenceType);
                    }
                    catch { }//no problem, leave false
                    try
                    {
                        xmlLic.LoadDynamicKMUSLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_DynamicKMUSLicenseNr);
                        m_analysisKMUSLicence = encrypt.VerifyDynamicKMUSLicenceCode(serial, hardwareCode, licenceType);
                    }
                    catch { }//no problem, leave false
                    try
                    {
                        xmlLic.LoadDevelopmentLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_DevelopmentLicenseNr);
                        m_developmentLicence = encrypt.VerifyDevelopmentLicenceCode(serial, hardwareCode, licenceType);
                    }
                    catch { }//no problem, leave false
                    try
                    {
                        xmlLic.LoadStaticNetworkLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_StaticNetworkLicenseNr);
                        m_staticNetworkLicense = encrypt.VerifyStaticNetworkLicenceCode(serial, hardwareCode, licenceType);
                    }
                    catch { }//no problem, leave false
                    try
                    {
                        xmlLic.LoadStaticNetworkKMUSLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_StaticNetworkKMUSLicenseNr);
                        m_staticNetworkKMUSLicense = encrypt.VerifyStaticNetworkKMUSLicenceCode(serial, hardwareCode, licenceType);
                    }
                    catch { }//no problem, leave false
                    try
                    {
                        xmlLic.LoadDynamicNetworkLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_DynamicNetworkLicenseNr);
                        m_dynamicNetworkLicense = encrypt.VerifyDynamicNetworkLicenceCode(serial, hardwareCode, licenceType);
                    }
                    catch { }//no problem, leave false
                    try
                    {
                        xmlLic.LoadDynamicNetworkKMUSLicenceParameters(ref licInfo);
                        licenceType = System.Convert.ToInt32(licInfo.p_DynamicNetworkKMUSLicenseNr);
                        m_dynamicNetworkKMUSLicense = encrypt.VerifyDynamicNetworkKMUSLicenceCode(serial, hardwareCode, licenceType);
                    }
                    catch { }//no problem, leave false
                }
            }
            catch(Exception e)
            {
                // Only the error is logged here; this class writes no splash text. Because every
                // verification has its own catch, all flags are still false here and the method
                // returns false.
                Log.Instance.LogMsg("Error during licence check: " + e.Message, Log.Level.Error);
            }

            if (m_dealerLicence ||
                m_trendingLicence ||
                m_trendingKMUSLicence ||
                m_analysisLicence ||
                m_analysisKMUSLicence ||
                m_developmentLicence ||
                m_staticNetworkLicense ||
                m_staticNetworkKMUSLicense ||
                m_dynamicNetworkLicense ||
                m_dynamicNetworkKMUSLicense)
                return true;
            else
                return false;
        }
        //load the licence information
        public void LoadUserInfo(ref string username, ref string company)
        {
            // There is no try block, so any failure to open or read the default licence XML
            // propagates to the caller.
            XMLLicenseInfoRecheck xmlLic = new XMLLicenseInfoRecheck();
            LicenseInfoRecheck licInfo = new CheckInstall.Base_Classes.License.LicenseInfoRecheck();

            xmlLic.OpenDocument();
            xmlLic.LoadLicenceParameters(ref licInfo);
            username = licInfo.p_Username;
            company = licInfo.p_Company;
        }
        //load the license company string
        public string LoadUserLicenceString()
        {
            // Returns the company when it is non-empty, else the user name, else an empty string.
            // Exceptions, including those from null values, are logged as a warning and give the
            // empty string.
            string licenceString = string.Empty;
            try
            {
                XMLLicenseInfoRecheck xmlLic = new XMLLicenseInfoRecheck();
                LicenseInfoRecheck licInfo = new CheckInstall.Base_Classes.License.LicenseInfoRecheck();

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
    }
}
