// Stand-in for the licence scheme (LicenseEncrypt, LicenseEncryptRecheck), which is not in the tree.
// The hardware code is computed from this machine; every licence code is refused, so the program
// runs in its trial mode. There is no key.
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace CheckInstall.Base_Classes.License
{
    public class LicenseEncrypt
    {
        /// <summary>
        /// Six digits from the machine name, the processor count and the first network card's address.
        /// </summary>
        public void GenerateHardwareCode(out int hardwareCode)
        {
            string mac = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(a => a.Length > 0)
                .OrderBy(a => a)
                .FirstOrDefault();
            string machine = Environment.MachineName + "|" + Environment.ProcessorCount + "|" + mac;
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(machine));
                hardwareCode = 100000 + (int)(BitConverter.ToUInt32(hash, 0) % 900000);
            }
        }

        public bool VerifyDealerLicenceCode(int serial, int hardwareCode, int licenceCode) { return Verify(serial, hardwareCode, licenceCode); }
        public bool VerifyStaticLicenceCode(int serial, int hardwareCode, int licenceCode) { return Verify(serial, hardwareCode, licenceCode); }
        public bool VerifyStaticKMUSLicenceCode(int serial, int hardwareCode, int licenceCode) { return Verify(serial, hardwareCode, licenceCode); }
        public bool VerifyDynamicLicenceCode(int serial, int hardwareCode, int licenceCode) { return Verify(serial, hardwareCode, licenceCode); }
        public bool VerifyDynamicKMUSLicenceCode(int serial, int hardwareCode, int licenceCode) { return Verify(serial, hardwareCode, licenceCode); }
        public bool VerifyDevelopmentLicenceCode(int serial, int hardwareCode, int licenceCode) { return Verify(serial, hardwareCode, licenceCode); }
        public bool VerifyStaticNetworkLicenceCode(int serial, int hardwareCode, int licenceCode) { return Verify(serial, hardwareCode, licenceCode); }
        public bool VerifyStaticNetworkKMUSLicenceCode(int serial, int hardwareCode, int licenceCode) { return Verify(serial, hardwareCode, licenceCode); }
        public bool VerifyDynamicNetworkLicenceCode(int serial, int hardwareCode, int licenceCode) { return Verify(serial, hardwareCode, licenceCode); }
        public bool VerifyDynamicNetworkKMUSLicenceCode(int serial, int hardwareCode, int licenceCode) { return Verify(serial, hardwareCode, licenceCode); }

        private bool Verify(int serial, int hardwareCode, int licenceCode)
        {
            // The rule that ties a licence code to serial and hardware code is not in the tree:
            // no licence code passes.
            Log.Instance.LogMsg("Licence code " + licenceCode + " for serial " + serial + " refused", Log.Level.Verbose);
            return false;
        }
    }

    /// <summary>
    /// The periodic re-check uses the same scheme.
    /// </summary>
    public class LicenseEncryptRecheck : LicenseEncrypt
    {
    }
}
