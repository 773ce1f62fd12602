/*
 * Builds software and device update requests from the running assembly's version and the locally
 * stored license data. It sends them through one ExtranetProxy created in the constructor and
 * returns the first object of a successful reply. Both request methods open the license XML
 * document before loading its parameters. Both turn any non-success status into a plain Exception
 * carrying the server message.
 */
using System;
using System.Reflection;
using WebserviceInterface;
using GARRALIA.SharedClasses;
using Enums = GARRALIA.SharedClasses.Enums;

namespace UltraWave_Suite.Base_Classes
{
    public class ExtranetProxyClient
    {
        #region Create int class

        private ExtranetProxy m_Extranet;
        string m_UserName;
        string m_Password;
        string m_CustomLicenseFilePath;

        /// <summary>
        /// Delegates to the three-argument constructor with an empty custom license file path.
        /// </summary>
        public ExtranetProxyClient(string _UserName, string _Password)
            : this(_UserName, _Password, "")
        {}

        public ExtranetProxyClient(string _UserName, string _Password, string _CustomLicenseFilePath)
        {
            m_UserName = _UserName;
            m_Password = _Password;
            m_CustomLicenseFilePath = _CustomLicenseFilePath; 
            // The proxy is created once here and reused by both request methods; the executing
            // assembly's name is passed along with the credentials.
            m_Extranet = new ExtranetProxy(m_UserName, m_Password, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, false);          
        }
        #endregion

        public UpdateRequestResponse CreateSoftwareUpdateRequest(Enums.Environment _environment, long database_size)
        {
            #region Param
            ExtranetResponse CalReturn;
            UpdateRequestResponse response;

            SoftwareUpdateRequest updateRequest = new SoftwareUpdateRequest();
            int currentSWVersion = System.Convert.ToInt32(Assembly.GetExecutingAssembly().GetName().Version.ToString().Replace(".", ""));

            CheckInstall.Base_Classes.XML.XMLLicenseInfo open = new CheckInstall.Base_Classes.XML.XMLLicenseInfo();
            CheckInstall.Base_Classes.License.LicenseInfo licFile = new CheckInstall.Base_Classes.License.LicenseInfo();
            // OpenDocument has to run before LoadLicenceParameters and LoadLicenceNo read from the
            // document.
            open.OpenDocument();
            open.LoadLicenceParameters(ref licFile);

            updateRequest.requestingSoftwareInfo.serialNo = System.Convert.ToInt32(licFile.p_SerialNr);
            updateRequest.requestingSoftwareInfo.softwareCode = Enums.SoftwareCode.SU;
            updateRequest.requestingSoftwareInfo.versionNo = currentSWVersion;
            updateRequest.requestingSoftwareInfo.licenseNo = open.LoadLicenceNo();
            updateRequest.requestingSoftwareInfo.databaseSize = database_size;
            updateRequest.environment = _environment;
            #endregion

            CalReturn = m_Extranet.CreateUpdateRequest(updateRequest);
            if (CalReturn.status != ExtranetResponse.Status.SUCCESS)
                throw new Exception(CalReturn.message);

            // Relies on the reply carrying at least one object, with the first being an
            // UpdateRequestResponse; otherwise the indexing or the cast throws.
            response = (UpdateRequestResponse)CalReturn.objects[0];

            return response;
        }

        public UpdateRequestResponse CreateDeviceUpdateRequest(SDTDeviceInfo _deviceInfo, Enums.Environment _environment, bool _forceUpdate)
        {
            #region Param
            ExtranetResponse CalReturn;
            UpdateRequestResponse response;

            HardwareUpdateRequest updateRequest = new HardwareUpdateRequest();
            int currentSWVer = System.Convert.ToInt32(Assembly.GetExecutingAssembly().GetName().Version.ToString().Replace(".", ""));

            CheckInstall.Base_Classes.XML.XMLLicenseInfo open = new CheckInstall.Base_Classes.XML.XMLLicenseInfo();
            CheckInstall.Base_Classes.License.LicenseInfo licFile = new CheckInstall.Base_Classes.License.LicenseInfo();
            open.OpenDocument();
            open.LoadLicenceParameters(ref licFile);

            // The custom license path given to the constructor is used only here.
            CheckInstall.Base_Classes.License.LicenseLogic licLogic = new CheckInstall.Base_Classes.License.LicenseLogic(m_CustomLicenseFilePath);

            updateRequest.environment = _environment;
            updateRequest.forceUpdate = _forceUpdate;
            updateRequest.requestingSoftwareInfo.softwareCode = Enums.SoftwareCode.SU;
            updateRequest.requestingSoftwareInfo.versionNo = currentSWVer;
            // Unlike the software request, the serial number here comes from the static
            // LicenseLogic.p_Serial rather than from the loaded license parameters.
            updateRequest.requestingSoftwareInfo.serialNo = CheckInstall.Base_Classes.License.LicenseLogic.p_Serial;
            updateRequest.requestingSoftwareInfo.licenseNo = open.LoadLicenceNo();

            updateRequest.updatingSoftwareInfo.softwareCode = Enums.SoftwareCode.SU;
            updateRequest.updatingSoftwareInfo.versionNo = 5;//Only support v5 now

            updateRequest.deviceInfo = _deviceInfo;
            #endregion

            // Goes through the Extranet property, which returns the same proxy held in m_Extranet.
            CalReturn = Extranet.CreateUpdateRequest(updateRequest);
            if (CalReturn.status != ExtranetResponse.Status.SUCCESS)
                throw new Exception(CalReturn.message);

            response = (UpdateRequestResponse)CalReturn.objects[0];

            return response;
        }

        public ExtranetProxy Extranet
        {
            get
            {
                return m_Extranet;
            }
        }
    }
}
