/*
 * Fills a LicenseInfoRecheck from the licence file by reusing the inherited loaders. Each method
 * makes a fresh LicenseInfo, lets the matching base loader fill it, then copies into the caller's
 * object only the fields that loader deals with. The methods are independent: the caller runs the
 * general one and then whichever licence kinds it needs, in any order. Fields of li that no called
 * method copies keep their earlier values.
 */
using CheckInstall.Base_Classes.License;

namespace CheckInstall.Base_Classes.XML
{
    /// <summary>
    /// The licence file as the periodic re-check reads it: the same file and elements as
    /// XMLLicenseInfo, filled into a LicenseInfoRecheck.
    /// </summary>
    internal class XMLLicenseInfoRecheck : XMLLicenseInfo
    {
        /// <summary>
        /// A ref argument must match the parameter type exactly, so passing the LicenseInfo selects
        /// the inherited loader and not this overload, and the call does not recurse.
        /// </summary>
        public void LoadLicenceParameters(ref LicenseInfoRecheck li)
        {
            LicenseInfo l = new LicenseInfo();
            LoadLicenceParameters(ref l);
            // Only company, user name, hardware code and serial number are copied; anything else
            // the base loader set on l is discarded with it.
            li.p_Company = l.p_Company;
            li.p_Username = l.p_Username;
            li.p_HardwareCode = l.p_HardwareCode;
            li.p_SerialNr = l.p_SerialNr;
        }

        /// <summary>
        /// The same pattern follows for each licence kind, one per line: only the matching licence
        /// number is copied from the temporary object.
        /// </summary>
        public void LoadDealerLicenceParameters(ref LicenseInfoRecheck li) { LicenseInfo l = new LicenseInfo(); LoadDealerLicenceParameters(ref l); li.p_DealerLicenseNr = l.p_DealerLicenseNr; }
        public void LoadStaticLicenceParameters(ref LicenseInfoRecheck li) { LicenseInfo l = new LicenseInfo(); LoadStaticLicenceParameters(ref l); li.p_StaticLicenseNr = l.p_StaticLicenseNr; }
        public void LoadStaticKMUSLicenceParameters(ref LicenseInfoRecheck li) { LicenseInfo l = new LicenseInfo(); LoadStaticKMUSLicenceParameters(ref l); li.p_StaticKMUSLicenseNr = l.p_StaticKMUSLicenseNr; }
        public void LoadDynamicLicenceParameters(ref LicenseInfoRecheck li) { LicenseInfo l = new LicenseInfo(); LoadDynamicLicenceParameters(ref l); li.p_DynamicLicenseNr = l.p_DynamicLicenseNr; }
        public void LoadDynamicKMUSLicenceParameters(ref LicenseInfoRecheck li) { LicenseInfo l = new LicenseInfo(); LoadDynamicKMUSLicenceParameters(ref l); li.p_DynamicKMUSLicenseNr = l.p_DynamicKMUSLicenseNr; }
        public void LoadDevelopmentLicenceParameters(ref LicenseInfoRecheck li) { LicenseInfo l = new LicenseInfo(); LoadDevelopmentLicenceParameters(ref l); li.p_DevelopmentLicenseNr = l.p_DevelopmentLicenseNr; }
        public void LoadStaticNetworkLicenceParameters(ref LicenseInfoRecheck li) { LicenseInfo l = new LicenseInfo(); LoadStaticNetworkLicenceParameters(ref l); li.p_StaticNetworkLicenseNr = l.p_StaticNetworkLicenseNr; }
        public void LoadStaticNetworkKMUSLicenceParameters(ref LicenseInfoRecheck li) { LicenseInfo l = new LicenseInfo(); LoadStaticNetworkKMUSLicenceParameters(ref l); li.p_StaticNetworkKMUSLicenseNr = l.p_StaticNetworkKMUSLicenseNr; }
        public void LoadDynamicNetworkLicenceParameters(ref LicenseInfoRecheck li) { LicenseInfo l = new LicenseInfo(); LoadDynamicNetworkLicenceParameters(ref l); li.p_DynamicNetworkLicenseNr = l.p_DynamicNetworkLicenseNr; }
        public void LoadDynamicNetworkKMUSLicenceParameters(ref LicenseInfoRecheck li) { LicenseInfo l = new LicenseInfo(); LoadDynamicNetworkKMUSLicenceParameters(ref l); li.p_DynamicNetworkKMUSLicenseNr = l.p_DynamicNetworkKMUSLicenseNr; }
    }
}
