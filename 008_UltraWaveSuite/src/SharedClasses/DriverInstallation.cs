// The program maker's USB driver-check panel and device detection for the 2xx/340 instruments.
// Installing the USB network driver is a Windows host step; here the instrument is reached at
// its address (Utils.GetDeviceIPAdresse / the custom address), so the panel only checks that the
// instrument answers and which family it is.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CheckInstall.Base_Classes.XML;
using GARRALIA.SharedClasses.Enums;
using GARRALIA.SharedClasses.Helpers;
using UltraWave_Suite.Base_Classes.XML;

namespace GARRALIA2xxDriverInstallation.Enums
{
    /// <summary>
    /// Connected and Established share the value 1, so a test against either name matches the same
    /// status; NotConnected is 0, the default of a new field.
    /// </summary>
    public enum ConnectionStatus
    {
        NotConnected = 0,
        Connected = 1,
        Established = Connected
    }
}

namespace GARRALIA2xxDriverInstallation.Classes
{
    using GARRALIA2xxDriverInstallation.Enums;

    /// <summary>The outcome of one connection check: the status and the instrument models found.</summary>
    public class ConnectionCheckResponse
    {
        /// <summary>
        /// DeviceDetection.Check starts it as NotConnected and sets Connected only when an info
        /// file was read.
        /// </summary>
        public ConnectionStatus ConnectionStatus { get; set; }
        public string IpAddress { get; set; }
        /// <summary>
        /// DeviceDetection.Check adds at most one entry; the three tests below only check
        /// membership, so an empty list makes all of them false.
        /// </summary>
        public List<UltraWave_Suite.Base_Classes.BLShared.DeviceType> Devices { get; } = new List<UltraWave_Suite.Base_Classes.BLShared.DeviceType>();

        public bool IsGARRALIA340DeviceConnected()
        {
            return Devices.Contains(UltraWave_Suite.Base_Classes.BLShared.DeviceType.GARRALIA340);
        }

        public bool IsGARRALIA270MK1DeviceConnected()
        {
            return Devices.Contains(UltraWave_Suite.Base_Classes.BLShared.DeviceType.GARRALIA270_mk1);
        }

        public bool IsGARRALIA270MK2DeviceConnected()
        {
            return Devices.Contains(UltraWave_Suite.Base_Classes.BLShared.DeviceType.GARRALIA270_mk2);
        }
    }
}

namespace GARRALIA2xxDriverInstallation.DeviceDetection
{
    using GARRALIA2xxDriverInstallation.Classes;
    using GARRALIA2xxDriverInstallation.Enums;
    using BLShared = UltraWave_Suite.Base_Classes.BLShared;

    /// <summary>
    /// Finds the instrument at an address from its info file (340: var/garralia280info or
    /// var/sdt280info/sdtappInfo.xml; 270: var/lock/sdt270appInfo.xml, PCB issue 8 or lower is a
    /// mk1). Keeps the last info read per connection mode.
    /// </summary>
    public class DeviceDetection
    {
        /// <summary>
        /// Tried in this order, so when both folders hold an info file the first path is the one
        /// read.
        /// </summary>
        private static readonly string[] _Info340 = { "/var/garralia280info/sdtappInfo.xml", "/var/sdt280info/sdtappInfo.xml" };
        private const string _Info270 = "/var/lock/sdt270appInfo.xml";

        /// <summary>
        /// Static, so these results are shared by every DeviceDetection instance;
        /// CheckForConnectedDeviceUpdate overwrites the USB pair or the network pair depending on
        /// its mode.
        /// </summary>
        public static XMLDeviceInfo LastUSBDeviceInfo { get; private set; }
        public static XMLDeviceInfo LastNetworkDeviceInfo { get; private set; }
        public static bool? LastUSBUpdateAvailable { get; private set; }
        public static bool? LastNetworkUpdateAvailable { get; private set; }

        /// <summary>
        /// Called again on each read of NetworkdeviceFamily, so a changed custom address is picked
        /// up without building a new detector.
        /// </summary>
        private readonly Func<string> _NetworkAddress;

        public DeviceDetection(Func<string> networkAddress)
        {
            _NetworkAddress = networkAddress;
        }

        /// <summary>The family found at the network address (the custom one when set).</summary>
        public DeviceFamilyType NetworkdeviceFamily
        {
            get
            {
                XMLDeviceInfo info = ReadDeviceInfo(_NetworkAddress());
                if (info == null) return DeviceFamilyType.Unknown;
                // Any info that is not the 340 subtype counts as the 270 family; mk1 and mk2 are
                // not told apart here.
                return info is XMLDevice340Info ? DeviceFamilyType.GARRALIA340 : DeviceFamilyType.GARRALIA270;
            }
        }

        /// <summary>Reads the info of the instrument at the address, or null when none answers.</summary>
        public static XMLDeviceInfo ReadDeviceInfo(string ipAddress)
        {
            // The instrument's folder under the device root must exist; an empty address or a
            // missing folder both mean that no instrument answers.
            if (string.IsNullOrEmpty(ipAddress) || !Directory.Exists(Utils.GetDeviceFolder(ipAddress)))
                return null;
            // The 340 files are looked for before the 270 file, so a folder holding both is read
            // as a 340.
            foreach (string remote in _Info340)
            {
                string path = Utils.GetDevicePath(ipAddress, remote);
                if (File.Exists(path))
                {
                    XMLDevice340Info info340 = new XMLDevice340Info(path);
                    info340.LoadDeviceInfo();
                    return info340;
                }
            }
            // Reached only when neither 340 file exists; the plain XMLDeviceInfo returned here is
            // what DeviceTypeOf and NetworkdeviceFamily treat as a 270.
            string path270 = Utils.GetDevicePath(ipAddress, _Info270);
            if (File.Exists(path270))
            {
                XMLDeviceInfo info = new XMLDeviceInfo(path270);
                info.LoadDeviceInfo();
                return info;
            }
            return null;
        }

        /// <summary>
        /// Null gives unknown, the 340 subtype gives the 340, and any other info is decided by its
        /// PCB issue.
        /// </summary>
        public static BLShared.DeviceType DeviceTypeOf(XMLDeviceInfo info)
        {
            if (info == null) return BLShared.DeviceType.unknown;
            if (info is XMLDevice340Info) return BLShared.DeviceType.GARRALIA340;
            int issue;
            // Example: issue "9" or "12" gives mk2 and "8" gives mk1; text that does not parse as
            // an integer also falls back to mk1.
            if (int.TryParse(info.p_PCBIssue, out issue) && issue >= 9) return BLShared.DeviceType.GARRALIA270_mk2;
            return BLShared.DeviceType.GARRALIA270_mk1;
        }

        /// <summary>Reads the connected instrument's info again and whether its update package is older than ours.</summary>
        public static void CheckForConnectedDeviceUpdate(bool usbMode, string ipAddress)
        {
            XMLDeviceInfo info = ReadDeviceInfo(ipAddress);
            // Stays null when no info was read, so a caller can tell no instrument apart from no
            // update.
            bool? update = null;
            if (info is XMLDevice340Info info340)
            {
                // True only when the instrument's package version is strictly lower than the one
                // embedded in this program; equal versions give false.
                update = info340.p_updatePackageVersion < UltraWave_Suite.Device.Update.LocalUpdate.EmbeddedUpdatePackgeVersion;
            }
            else if (info != null)
            {
                update = false;
            }
            // Only the pair for the given mode is overwritten; the other pair keeps its last
            // value.
            if (usbMode)
            {
                LastUSBDeviceInfo = info;
                LastUSBUpdateAvailable = update;
            }
            else
            {
                LastNetworkDeviceInfo = info;
                LastNetworkUpdateAvailable = update;
            }
        }

        /// <summary>
        /// Builds a fresh response on each call and stores the address even when nothing answers,
        /// so the panel can show where it looked.
        /// </summary>
        public ConnectionCheckResponse Check(string ipAddress)
        {
            ConnectionCheckResponse response = new ConnectionCheckResponse { IpAddress = ipAddress, ConnectionStatus = ConnectionStatus.NotConnected };
            XMLDeviceInfo info = ReadDeviceInfo(ipAddress);
            if (info != null)
            {
                response.ConnectionStatus = ConnectionStatus.Connected;
                response.Devices.Add(DeviceTypeOf(info));
            }
            return response;
        }
    }
}

namespace GARRALIA2xxDriverInstallation.UIControls
{
    using GARRALIA2xxDriverInstallation.Classes;
    using GARRALIA2xxDriverInstallation.Enums;
    using DeviceDetection = GARRALIA2xxDriverInstallation.DeviceDetection.DeviceDetection;
    using BLShared = UltraWave_Suite.Base_Classes.BLShared;

    /// <summary>
    /// Receives families, not models: Retry collapses mk1 and mk2 into the 270 family before
    /// calling it.
    /// </summary>
    public delegate void ConnectionChangedDelegate(List<DeviceFamilyType> devices, bool usbMode, string ipAddress);
    public delegate void ClickRefreshDeviceDelegate();

    /// <summary>
    /// Shows whether the instrument answers (USB: the instrument's own address; network: the
    /// custom address) and reports each check to the form.
    /// </summary>
    public class GARRALIA2xxDriverCheckPanel : UserControl
    {
        private readonly Label _Status = new Label();
        private readonly Button _Refresh = new Button();
        private ConnectionCheckResponse _Response;
        /// <summary>
        /// While set, ShowStatus shows the retrieving message whatever the last check found.
        /// </summary>
        private bool _Retrieving;

        /// <summary>
        /// Set by the hosting form; either delegate may be null, so each one is invoked with ?.
        /// </summary>
        public ConnectionChangedDelegate delegateConnectionChanged;
        public ClickRefreshDeviceDelegate delegateClickRefreshDevice;

        public string CustomIpAddress { get; set; }
        /// <summary>
        /// Starts true, so a panel whose mode is never set checks the stored instrument address and
        /// ignores CustomIpAddress.
        /// </summary>
        public bool usbMode { get; set; } = true;
        /// <summary>
        /// Its address delegate uses CustomIpAddress whenever it is set and, unlike Address, does
        /// not look at usbMode.
        /// </summary>
        public DeviceDetection p_DeviceDetection { get; }

        public GARRALIA2xxDriverCheckPanel()
        {
            p_DeviceDetection = new DeviceDetection(() => string.IsNullOrEmpty(CustomIpAddress) ? Utils.GetDeviceIPAdresse(DeviceFamilyType.Unknown) : CustomIpAddress);
            _Status.AutoSize = false;
            _Status.Dock = DockStyle.Fill;
            _Status.TextAlign = ContentAlignment.MiddleLeft;
            _Refresh.Text = "Refresh";
            _Refresh.Dock = DockStyle.Right;
            // The form is told of the click before the check runs, ahead of the
            // delegateConnectionChanged call that Retry makes.
            _Refresh.Click += (s, e) =>
            {
                delegateClickRefreshDevice?.Invoke();
                Retry();
            };
            // The fill label is added before the right-docked button; WinForms docks later-added
            // controls first, so the button takes the right edge and the label fills what is left.
            Controls.Add(_Status);
            Controls.Add(_Refresh);
            Height = 30;
        }

        private string Address
        {
            get { return usbMode || string.IsNullOrEmpty(CustomIpAddress) ? Utils.GetDeviceIPAdresse(DeviceFamilyType.Unknown) : CustomIpAddress; }
        }

        /// <summary>The last check; checks now when none was made yet.</summary>
        public ConnectionCheckResponse GetConnectionCheckResponse
        {
            get
            {
                // Checks only on the first read; later reads return the stored response until
                // Retry replaces it.
                if (_Response == null) Check();
                return _Response;
            }
        }

        /// <summary>Checks the instrument again and tells the form what was found.</summary>
        public void Retry()
        {
            // Check always sets _Response, so the loop below never reads null.
            Check();
            List<DeviceFamilyType> families = new List<DeviceFamilyType>();
            foreach (BLShared.DeviceType type in _Response.Devices)
            {
                // Every model other than the 340 is reported as the 270 family; an empty list
                // means that nothing answered.
                families.Add(type == BLShared.DeviceType.GARRALIA340 ? DeviceFamilyType.GARRALIA340 : DeviceFamilyType.GARRALIA270);
            }
            delegateConnectionChanged?.Invoke(families, usbMode, _Response.IpAddress);
        }

        /// <summary>
        /// No check clears the flag, so the result of a check shows only after
        /// ResetRetrievingDeviceInfoStatus is called.
        /// </summary>
        public void SetRetrievingDeviceInfoStatus()
        {
            _Retrieving = true;
            ShowStatus();
        }

        public void ResetRetrievingDeviceInfoStatus()
        {
            _Retrieving = false;
            ShowStatus();
        }

        private void Check()
        {
            // Replaces the response and redraws the label but does not notify the form; only Retry
            // raises delegateConnectionChanged.
            _Response = p_DeviceDetection.Check(Address);
            ShowStatus();
        }

        private void ShowStatus()
        {
            // The order of the tests sets the priority: the retrieving message first, then an
            // empty label before any check, then the found or missing text.
            if (_Retrieving)
                _Status.Text = "Retrieving device information...";
            else if (_Response == null)
                _Status.Text = string.Empty;
            else if (_Response.ConnectionStatus == ConnectionStatus.Connected)
                _Status.Text = "Device connected at " + _Response.IpAddress;
            else
                _Status.Text = "No device at " + _Response.IpAddress;
        }
    }
}
