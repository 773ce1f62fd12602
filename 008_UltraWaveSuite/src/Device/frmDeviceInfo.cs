/*
 * Shows identification and version data for a device reached over USB or the network, and lets the
 * user force a local firmware update. The driver check panel does the detection; its connection
 * callback goes to OnDeviceConnection, which picks a device type and passes it to
 * CheckConnectionDevice. That method records the last device for the transport, syncs the radio
 * buttons, and either fills the display from DeviceDetection's cached info (SetDeviceInfo,
 * SetDeviceImage) or clears it (ResetDeviceInfo). The form's Tag holds the current XMLDeviceInfo
 * for the details dialog, and BLShared.DeviceTypeConnected is written as a process-wide value. The
 * force-update button sets up LocalUpdate with this form's progress callbacks, then takes the 340
 * or 270 update path.
 */
using GARRALIA.SharedClasses.Enums;
using GARRALIA.SharedClasses.Helpers;
using GARRALIA2xxDriverInstallation.Classes;
using GARRALIA2xxDriverInstallation.DeviceDetection;
using GARRALIA2xxDriverInstallation.Enums;
using GARRALIA2xxDriverInstallation.UIControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Base_Classes.XML;
using CheckInstall.Base_Classes.XML;
using UltraWave_Suite.Device.Update;
using UltraWave_Suite.Properties;

namespace UltraWave_Suite.Device
{
    public partial class frmDeviceInfo : Form
    {
        #region Members

        /// <summary>
        /// Localized message source for this form. Lookups use the key plus either
        /// CultureInfo.CurrentUICulture or BLShared.CurrentUICulture, depending on the caller.
        /// </summary>
        private System.Resources.ResourceManager _ResManager =
             new System.Resources.ResourceManager("UltraWave_Suite.Device.DeviceStrings", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Set only on the 340 force-update path, from UsePublicDirUpdatePackage.
        /// DeletePublicUpdatePackage reads it, so the shared package file is deleted only when the
        /// last forced update actually used it.
        /// </summary>
        private bool _UsePublicFilePackage;

        /// <summary>
        /// Low-level version strings copied from the device info by SetDeviceInfo and set back to
        /// empty by ResetDeviceInfo.
        /// </summary>
        private String _Kernel = String.Empty;
        private String _FPGA = String.Empty;
        private String _UBoot = String.Empty;
        private String _PcbIssue = String.Empty;

        /// <summary>
        /// The first field holds the firmware version for any device. The rest are filled only when
        /// the info is an XMLDevice340Info and are emptied for any other type, so values from a 340
        /// device never survive a switch to another device.
        /// </summary>
        private String _Firmware = String.Empty;
        private String _UpdatePackageVersion = String.Empty;
        private String _LibraryVersion = String.Empty;
        private String _ServerVersion = String.Empty;
        private String _BluetoothVersion = String.Empty;
        private String _DatabaseVersion = String.Empty;

        /// <summary>
        /// Form height after the hidden link label's space has been removed in Load. The expand and
        /// collapse handler uses it as the baseline height.
        /// </summary>
        private int _OriginalHeight;

        /// <summary>
        /// Last device type seen on each transport. btn_ForceUpdate_Click picks one of the two by
        /// radio button, so an update targets the device found over the transport currently
        /// selected.
        /// </summary>
        private BLShared.DeviceType _LastUSBDeviceConnected;
        private BLShared.DeviceType _LastNetworkDeviceConnected;

        #endregion

        #region Constructor

        public frmDeviceInfo()
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();
            this.Icon = Resources.GARRALIAIcon;
            this.StartPosition = FormStartPosition.CenterParent;
            linkLabel.Visible = false;

            // These callbacks are how detection results reach this form. They are wired before the
            // first Retry, which runs in Shown.
            garraLia2xxDriverCheckPanel1.delegateConnectionChanged += OnDeviceConnection;
            garraLia2xxDriverCheckPanel1.delegateClickRefreshDevice += OnClickRefreshDevice;

            // USB is the default transport, so the custom address box starts disabled.
            btn_USB.Checked = true;
            txt_CustomIP.Enabled = false;

            // The default address depends on the device type recorded globally before this form
            // opened. Any type other than 340 uses the 270 family address.
            if (BLShared.DeviceTypeConnected == BLShared.DeviceType.GARRALIA340)
            {
                txt_CustomIP.Text = GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.GARRALIA340);
            }
            else
            {
                txt_CustomIP.Text = GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.GARRALIA270);
            }

            // Only btn_Custom is hooked. Both radios sit in panel1, so each switch changes
            // btn_Custom's state exactly once, and the handler runs once per switch. Subscribing
            // after the defaults above keeps construction from triggering a detection retry.
            btn_Custom.CheckedChanged += btn_CheckedChanged;
            txt_CustomIP.TextChanged += Txt_CustomIP_TextChanged;

            (garraLia2xxDriverCheckPanel1 as GARRALIA2xxDriverCheckPanel).CustomIpAddress = null;
            // A saved custom address, when it loads, replaces the default. Because TextChanged is
            // already subscribed, the assignment below also runs the validation handler. The line
            // after it then writes the stored value straight into the panel.
            XMLDeviceConnection xMLDevice = new XMLDeviceConnection();
            if (xMLDevice.LoadGARRALIADeviceIP())
            {
                txt_CustomIP.Text = xMLDevice.CustomIP;
                (garraLia2xxDriverCheckPanel1 as GARRALIA2xxDriverCheckPanel).CustomIpAddress = xMLDevice.CustomIP;
            }

            // Keeps the panel's transport mode in step with the radio state chosen above.
            garraLia2xxDriverCheckPanel1.usbMode = btn_USB.Checked;
        }


        #endregion

        #region Form events

        private void frmDeviceInfo_Load(object sender, EventArgs e)
        {
            // Without KeyPreview the form's KeyDown handler would not see Escape while a child
            // control has focus.
            KeyPreview = true;

            toolTip1.SetToolTip(btn_ForceUpdate, _ResManager.GetString("z_msgForceLocalUpdate", CultureInfo.CurrentUICulture));

            // The group starts collapsed. Its handler is attached after that assignment, so
            // forcing the collapsed state here does not run the resize logic.
            ultraExpandableGroupBox1.Expanded = false;
            this.ultraExpandableGroupBox1.ExpandedStateChanged += ultraExpandableGroupBox1_ExpandedStateChanged;

            // The link label is hidden in the constructor, so its height is removed from the form.
            // The baseline below is recorded after that shrink.
            if (!linkLabel.Visible)
            {
                this.Height -= linkLabel.Height;
            }
            this._OriginalHeight = this.Height;

            // Seeds the last-device field for the current transport from the global device type,
            // so a force update works before any new detection result arrives.
            if (btn_USB.Checked)
            {
                this._LastUSBDeviceConnected = BLShared.DeviceTypeConnected;
            }
            else
            {
                this._LastNetworkDeviceConnected = BLShared.DeviceTypeConnected;
            }

            // When only network info is cached, the form switches to the custom transport.
            // Checking btn_Custom fires btn_CheckedChanged, which enables the address box and
            // retries detection.
            if (DeviceDetection.LastUSBDeviceInfo == null && DeviceDetection.LastNetworkDeviceInfo != null)
            {
                btn_Custom.Checked = true;
            }

            lbl_UpdateStatus.Text = String.Empty;
            HideSubProgressBar();
        }

        private void frmDeviceInfo_Shown(object sender, EventArgs e)
        {
            // Detection starts only once the form is visible. Its results arrive asynchronously
            // through OnDeviceConnection.
            garraLia2xxDriverCheckPanel1.Retry();
        }

        private void frmDeviceInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void frmDeviceInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // Works from any focused control because Load turned on KeyPreview.
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion

        /// <summary>
        /// Returns the info cached by the last detection on the given transport. The result can be
        /// null when nothing was read over that transport.
        /// </summary>
        private XMLDeviceInfo GetDeviceInfo(bool usbMode)
        {
            if (usbMode == false)
            {
               return DeviceDetection.LastNetworkDeviceInfo;
            }
            else
            {
                return DeviceDetection.LastUSBDeviceInfo;
            }
        }

        /// <summary>
        /// Chooses the transport from the btn_Custom radio rather than from a parameter.
        /// Convert.ToBoolean always yields a plain bool, so the nullable result always has a value.
        /// </summary>
        private bool? GetLastUpdateAvailable()
        {
            if (btn_Custom.Checked)
            {
                return Convert.ToBoolean(DeviceDetection.LastNetworkUpdateAvailable);
            }
            else
            {
                return Convert.ToBoolean(DeviceDetection.LastUSBUpdateAvailable);
            }
        }

        #region Public methods

        /// <summary>
        /// Public entry point that applies a detection result. The global device type is written
        /// before the try block, so it changes even if the display update fails. The wait status
        /// set at the start is always cleared in finally, and any exception is shown in an error
        /// box instead of propagating.
        /// </summary>
        public void CheckConnectionDevice(BLShared.DeviceType _ConnectedDevice, bool usbMode, string _DeviceIPAddress = "")
        {
            BLShared.DeviceTypeConnected = _ConnectedDevice;

            try
            {

                SetWaitStatus();

                // Remembers the device per transport, so btn_ForceUpdate_Click can later pick the
                // right target.
                if (usbMode)
                {
                    if (_ConnectedDevice != this._LastUSBDeviceConnected)
                    {
                        this._LastUSBDeviceConnected = _ConnectedDevice;
                    }
                }
                else
                {
                    if (this._LastNetworkDeviceConnected != _ConnectedDevice)
                    {
                        this._LastNetworkDeviceConnected = _ConnectedDevice;
                    }
                }

                // Aligns the radio buttons with the transport that reported. A change fires
                // btn_CheckedChanged, which updates the address box and calls Retry on the panel
                // again.
                if (btn_USB.Checked != usbMode)
                {
                    btn_USB.Checked = usbMode;
                }

                // An unknown type clears the display. Any other type reads the device info and
                // shows it.
                if (_ConnectedDevice == BLShared.DeviceType.unknown)
                {
                    ResetDeviceInfo();
                }
                else
                {
                    SetDeviceInfo(usbMode, _DeviceIPAddress);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, _ResManager.GetString("String80", CultureInfo.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                ResetWaitStatus();
            }
        }

        /// <summary>
        /// With readFromDevice true (the only way it is called here), DeviceDetection queries the
        /// device over the given transport. That refreshes the cached info and update flag read
        /// below.
        /// </summary>
        private void SetDeviceInfo(bool usbMode, string _DeviceIPAddress, bool readFromDevice = true)
        {
            if (readFromDevice)
            {
                DeviceDetection.CheckForConnectedDeviceUpdate(usbMode, _DeviceIPAddress);
            }
            else
            {
                var dummy = GetLastUpdateAvailable();
            }

            // A null result from the query is handled like an unknown device.
            XMLDeviceInfo _DeviceInfo = GetDeviceInfo(usbMode);
            if (_DeviceInfo != null)
            {
                // The details dialog opened from the picture box reads this Tag.
                this.Tag = _DeviceInfo;
                // Tab index 1 is the page with the key "connectedDevice". Index 0, "noDevice", is
                // chosen by ResetDeviceInfo.
                ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[1];
                bool? _UpdateAvailable = GetLastUpdateAvailable();
                // The update link shows only when the cached update flag for the selected
                // transport is true.
                linkLabel.Visible = _UpdateAvailable.HasValue && Convert.ToBoolean(_UpdateAvailable);

                panelInfo.Enabled = true;
                picBoxDeviceSelected.BorderStyle = BorderStyle.None;
                btn_ForceUpdate.Enabled = true;

                lblPcbId.Text = _DeviceInfo.p_PCBId;
                lblPcbNo.Text = _DeviceInfo.p_PCBNr;
                lblEqNo.Text = _DeviceInfo.p_eqNr;

                _Kernel = _DeviceInfo.p_kernelVersion;
                _FPGA = _DeviceInfo.p_fpgaVersion;
                _UBoot = _DeviceInfo.p_ubootVersion;
                _PcbIssue = _DeviceInfo.p_PCBIssue;
                _Firmware = _DeviceInfo.p_firmwareVersion;


                // Only the 340 info subclass carries package, library, server, database and
                // Bluetooth versions. Other types get the generic image and empty strings.
                if (_DeviceInfo is XMLDevice340Info)
                {
                    picBoxDeviceSelected.Image = Properties.Resources.GARRALIA340;

                    XMLDevice340Info _Device340Info = (_DeviceInfo as XMLDevice340Info);
                    _UpdatePackageVersion = _Device340Info.p_updatePackageFullVersionStr;
                    _LibraryVersion = _Device340Info.p_libsdtVersion;
                    _ServerVersion = _Device340Info.p_garralia280serverVersion;
                    _DatabaseVersion = _Device340Info.p_db_garralia280Version;
                    _BluetoothVersion = _Device340Info.p_bluetooth_version;
                }
                else
                {
                    picBoxDeviceSelected.Image = Properties.Resources.GARRALIA270;
                    _UpdatePackageVersion = string.Empty;
                    _LibraryVersion = string.Empty;
                    _ServerVersion = string.Empty;
                    _DatabaseVersion = string.Empty;
                    _BluetoothVersion = string.Empty;
                }

                // Runs last, so the image and label picked from the equipment number prefix win
                // over the type-based image set above.
                SetDeviceImage(_DeviceInfo.p_eqNr);
            }
            else
            {
                ResetDeviceInfo();
            }
        }

        private void SetDeviceImage(string eqNo)
        {
            // The first three characters of the equipment number are parsed as an integer and cast
            // to DevicePrefix, so eqNo needs at least three characters. For example, a number
            // starting "123" is cast from 123, and the switch matches that value against the enum
            // members.
            long eqNoValue = 0;
            if (Int64.TryParse(eqNo.Substring(0, 3), out eqNoValue))
            {
                DevicePrefix prefix = (DevicePrefix)eqNoValue;
                switch (prefix)
                {
                    // Standard and ES variants share one label and image, and so do their Atex
                    // counterparts. Only the label text tells Atex apart.
                    case DevicePrefix.GARRALIA270:
                    case DevicePrefix.GARRALIA270_ES:
                        lblDeviceStatus.Text = "GARRALIA270";
                        picBoxDeviceSelected.Image = Properties.Resources.GARRALIA270;
                        break;
                    case DevicePrefix.GARRALIA270_Atex:
                    case DevicePrefix.GARRALIA270__ES_Atex:
                        lblDeviceStatus.Text = "GARRALIA270 Atex";
                        picBoxDeviceSelected.Image = Properties.Resources.GARRALIA270;
                        break;
                    case DevicePrefix.GARRALIA200_XML:
                    case DevicePrefix.GARRALIA200_ES:
                        lblDeviceStatus.Text = "GARRALIA200";
                        picBoxDeviceSelected.Image = Properties.Resources.GARRALIA200;
                        break;
                    case DevicePrefix.GARRALIA200_XML_Atex:
                    case DevicePrefix.GARRALIA200_ES_Atex:
                        lblDeviceStatus.Text = "GARRALIA200 Atex";
                        picBoxDeviceSelected.Image = Properties.Resources.GARRALIA200;
                        break;                    
                    case DevicePrefix.GARRALIA340:
                        lblDeviceStatus.Text = "GARRALIA340";
                        picBoxDeviceSelected.Image = Properties.Resources.GARRALIA340;
                        break;
                    case DevicePrefix.GARRALIA_LUBExpert:
                        lblDeviceStatus.Text = "GARRALIA LUBExpert";
                        picBoxDeviceSelected.Image = Properties.Resources.LUBExpert;
                        break;
                    // A numeric prefix that matches no listed member shows the no-device image
                    // with an empty label.
                    default:
                        lblDeviceStatus.ResetText();
                        picBoxDeviceSelected.Image = Properties.Resources.GARRALIANoDevice;
                        break;
                }
            }
            else
            {
                // A non-numeric prefix clears only the label and leaves the image set in
                // SetDeviceInfo.
                lblDeviceStatus.ResetText();
            }
        }

        /// <summary>
        /// Puts the form back into the no-device state. Tag becomes null, so the details dialog
        /// gets no info. The info panel and force-update button are disabled, the "noDevice" tab is
        /// selected, and every cached version string is emptied.
        /// </summary>
        private void ResetDeviceInfo()
        {
            this.Tag = null;
            lblDeviceStatus.ResetText();
            picBoxDeviceSelected.Image = Properties.Resources.GARRALIANoDevice;
            lblPcbId.ResetText();
            lblPcbNo.ResetText();
            lblEqNo.ResetText();
            picBoxDeviceSelected.Image = null;
            picBoxDeviceSelected.BorderStyle = BorderStyle.FixedSingle;
            panelInfo.Enabled = false;
            btn_ForceUpdate.Enabled = false;
            ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[0];

            _Kernel = String.Empty;
            _FPGA = String.Empty;
            _UBoot = String.Empty;
            _PcbIssue = String.Empty;
            _Firmware = String.Empty;
            _UpdatePackageVersion = string.Empty;
            _LibraryVersion = string.Empty;
            _ServerVersion = string.Empty;
            _DatabaseVersion = string.Empty;
            _BluetoothVersion = string.Empty;
        }

        private void picBoxDeviceSelected_Click(object sender, EventArgs e)
        {
            // Converts the picture box's Location through the form's PointToScreen to get screen
            // coordinates for placing the details dialog.
            Point location = this.PointToScreen(picBoxDeviceSelected.Location);

            // The dialog is modal and owned by this form, and the using block disposes it once it
            // closes. It receives the Tag info, which may be null, and the current label text.
            using (frmDeviceMoreInfo f = new frmDeviceMoreInfo(location.X, location.Y, this.Tag as XMLDeviceInfo, lblDeviceStatus.Text))
            {
                f.ShowDialog(this);
            }
        }

        private void Txt_CustomIP_TextChanged(object sender, EventArgs e)
        {
            IPAddress address;
            // Runs on every text change. A parsable address goes to the panel as typed; anything
            // else, including an empty box, sends IPAddress.None's string, 255.255.255.255.
            if (IPAddress.TryParse(txt_CustomIP.Text, out address))
            {
                (garraLia2xxDriverCheckPanel1 as GARRALIA2xxDriverCheckPanel).CustomIpAddress = this.txt_CustomIP.Text;
            }
            else
            {
                (garraLia2xxDriverCheckPanel1 as GARRALIA2xxDriverCheckPanel).CustomIpAddress = IPAddress.None.ToString();
            }
        }

        private void btn_CheckedChanged(object sender, EventArgs e)
        {
            // The address box is editable only in network mode. The panel gets the new mode before
            // Retry, so the new detection runs over the chosen transport.
            this.txt_CustomIP.Enabled = !btn_USB.Checked;
            (garraLia2xxDriverCheckPanel1 as GARRALIA2xxDriverCheckPanel).usbMode = btn_USB.Checked;
            garraLia2xxDriverCheckPanel1.Retry();
        }

        private void OnClickRefreshDevice()
        {
            // Called when the panel's refresh is clicked. It clears the display, so stale data is
            // not shown while the new detection runs.
            ResetDeviceInfo();
        }

        private void ResetWaitStatus()
        {
            // Pairs with SetWaitStatus. CheckConnectionDevice calls it in finally, so the wait
            // cursor and the panel's retrieving state are cleared even after an error.
            this.UseWaitCursor = false;
            (garraLia2xxDriverCheckPanel1 as GARRALIA2xxDriverCheckPanel).ResetRetrievingDeviceInfoStatus();
        }

        private void SetWaitStatus()
        {
            this.UseWaitCursor = true;
            (garraLia2xxDriverCheckPanel1 as GARRALIA2xxDriverCheckPanel).SetRetrievingDeviceInfoStatus();
        }

        #endregion

        #region Private Helper Methods

        private void OnDeviceConnection(List<DeviceFamilyType> _DeviceConnectedList, bool usbMode, string _DeviceIPAddress)
        {
            // Device families the panel reported for this connection event.
            String _DeviceConnectionStatus = String.Join(",", _DeviceConnectedList.Select(d => d.ToString()));
            // An empty list, a missing check response, or a status other than Connected all end as
            // an unknown device.
            if (_DeviceConnectedList.Count > 0)
            {
                ConnectionCheckResponse connectionCheckResponse = (garraLia2xxDriverCheckPanel1 as GARRALIA2xxDriverCheckPanel).GetConnectionCheckResponse;
                if (connectionCheckResponse != null && connectionCheckResponse.ConnectionStatus == ConnectionStatus.Connected)
                {
                    // The active data folder sets the priority when several families are reported.
                    // With the 340 folder, 340 wins over 270 mk1 and mk2. With the 270 folder,
                    // mk1, then mk2, then 340. If neither folder flag is set, no
                    // CheckConnectionDevice call is made, and the display keeps its previous
                    // state.
                    if (BLShared.IsGARRALIA340DataFolder)
                    {
                        if (connectionCheckResponse.IsGARRALIA340DeviceConnected())
                        {
                            // Each branch passes the default address of the family it detected,
                            // taken from Utils, not the text in the custom address box.
                            CheckConnectionDevice(BLShared.DeviceType.GARRALIA340, usbMode, GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.GARRALIA340));
                        }
                        else if (connectionCheckResponse.IsGARRALIA270MK1DeviceConnected())
                        {
                            CheckConnectionDevice(BLShared.DeviceType.GARRALIA270_mk1, usbMode, GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.GARRALIA270));
                        }
                        else if (connectionCheckResponse.IsGARRALIA270MK2DeviceConnected())
                        {
                            CheckConnectionDevice(BLShared.DeviceType.GARRALIA270_mk2, usbMode, GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.GARRALIA270));
                        }
                        else
                        {
                            CheckConnectionDevice(BLShared.DeviceType.unknown, usbMode, GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.Unknown));
                        }
                    }
                    else if (BLShared.IsGARRALIA270XxDataFolder)
                    {
                        if (connectionCheckResponse.IsGARRALIA270MK1DeviceConnected())
                        {
                            CheckConnectionDevice(BLShared.DeviceType.GARRALIA270_mk1, usbMode, GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.GARRALIA270));
                        }
                        else if (connectionCheckResponse.IsGARRALIA270MK2DeviceConnected())
                        {
                            CheckConnectionDevice(BLShared.DeviceType.GARRALIA270_mk2, usbMode, GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.GARRALIA270));
                        }
                        else if (connectionCheckResponse.IsGARRALIA340DeviceConnected())
                        {
                            CheckConnectionDevice(BLShared.DeviceType.GARRALIA340, usbMode, GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.GARRALIA340));
                        }
                        else
                        {
                            CheckConnectionDevice(BLShared.DeviceType.unknown, usbMode, GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.Unknown));
                        }
                    }
                }
                else
                {
                    CheckConnectionDevice(BLShared.DeviceType.unknown, usbMode, GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.Unknown));
                }
            }
            else
            {
                CheckConnectionDevice(BLShared.DeviceType.unknown, usbMode, GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.Unknown));
            }
        }

        #endregion

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //Forza l'update
            NativeMethods.PostMessage((IntPtr)0xFFFF, NativeMethods.WM_SHOW_DEVICE_UPDATE_FORM, System.IntPtr.Zero, System.IntPtr.Zero);
            // PostMessage returns without waiting, so this form closes right away, and the message
            // is left for whichever window handles it.
            this.Close();
        }

        /// <summary>
        /// Deletes the public updatePackage used during update process.
        /// </summary>
        public void DeletePublicUpdatePackage()
        {
            // Deletes only when the last forced update used the public package. The path matches
            // the one checked in UsePublicDirUpdatePackage: the UAS folder's Update subfolder plus
            // updatePackage.self.
            if (_UsePublicFilePackage)
            {
                String folder = BLShared.GetUASFolder() + @"\Update\";
                String publicUpdatePackage = folder + "updatePackage.self";
                if (File.Exists(publicUpdatePackage))
                {
                    File.Delete(publicUpdatePackage);
                }
            }
        }

        private void ultraExpandableGroupBox1_ExpandedStateChanged(object sender, EventArgs e)
        {
            // Expanding grows the form only while Ctrl is held. For example, an original height of
            // 300 and an expanded group height of 193 give 493. Collapsing shrinks the form back
            // only if it is taller than the baseline.
            if (ultraExpandableGroupBox1.Expanded)
            {
                if (ModifierKeys.HasFlag(Keys.Control))
                {
                    //Aumenta dimensione form solo se si per l'expand si effettua tenendo premuto ctrl
                    this.Height = this._OriginalHeight + ultraExpandableGroupBox1.ExpandedSize.Height;
                }
            }
            else
            {
                if (this.Height > this._OriginalHeight)
                {
                    this.Height = this._OriginalHeight;
                }
            }
        }

        /// <summary>
        /// In USB mode the address is the fixed default for the device family, where any type other
        /// than 340 uses the 270 address. In network mode it is the raw text box content, which is
        /// not validated here.
        /// </summary>
        private String DeviceIPAddresse(BLShared.DeviceType _DeviceTypeConnected)
        {
            if (btn_USB.Checked)
            {
                if (_DeviceTypeConnected == BLShared.DeviceType.GARRALIA340)
                {
                    return GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.GARRALIA340);
                }
                else
                {
                    return GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.GARRALIA270);
                }
            }
            else
            {
                return txt_CustomIP.Text;
            }
        }

        private void btn_ForceUpdate_Click(object sender, EventArgs e)
        {
            // The target is the last device recorded for the selected transport, not the global
            // device type.
            BLShared.DeviceType deviceTypeConnected = BLShared.DeviceType.unknown;

            if (btn_USB.Checked)
            {
                deviceTypeConnected = this._LastUSBDeviceConnected;
            }
            else
            {
                deviceTypeConnected = this._LastNetworkDeviceConnected;
            }

            

            
            String _DeviceIPAddresse = DeviceIPAddresse(deviceTypeConnected);
                

            // No is the result if the form closes without a successful update. Only the success
            // paths below set OK.
            this.DialogResult = DialogResult.No;
            // LocalUpdate is reset before Initialize, so state from an earlier run does not carry
            // over. Initialize wires this form's callbacks for the main and sub progress bars and
            // the sub status text.
            LocalUpdate.Reset();
            HideSubProgressBar();
            LocalUpdate.Initialize(_DeviceIPAddresse, SetProgressMaxValue, UpdateProgressBar, SetSubProgressMaxValue, UpdateSubStatus, UpdateSubProgressBar);

            if (deviceTypeConnected == BLShared.DeviceType.GARRALIA340)
            {
                XMLDeviceInfo _DeviceInfo = this.GetDeviceInfo(btn_USB.Checked);

                int reqUpdatePackageVersion = 0;
                // A package in the public Update folder is used only if it is at least as new as
                // the embedded package. Otherwise the required version comes from the device info,
                // and the package folder under the application's startup path is used.
                _UsePublicFilePackage = UsePublicDirUpdatePackage(out reqUpdatePackageVersion);

                if (_UsePublicFilePackage == true)
                {
                    LocalUpdate.p_UpdatePackageFilePath = BLShared.GetUASFolder() + @"\Update\";

                    Log.Instance.LogMsg(
                        String.Format("Force update using updatePackage in {0}. Package version = {1}",
                        LocalUpdate.p_UpdatePackageFilePath, reqUpdatePackageVersion), Log.Level.Verbose);
                }
                else
                {
                    reqUpdatePackageVersion = (_DeviceInfo as XMLDevice340Info).p_updatePackageVersion;
                    LocalUpdate.p_UpdatePackageFilePath = Application.StartupPath + @"\Resources\" + @"updatePackage\";
                }

                // The update does not start if preparation fails. In that case only the sub
                // progress bar is hidden below, and the form stays open.
                bool bPrepareFolderSucceed = LocalUpdate.PrepareDeviceUpdate(deviceTypeConnected, _DeviceInfo, true, reqUpdatePackageVersion);
                if (bPrepareFolderSucceed)
                {
                    //Simula come se l'update fosse partito dall'apposita form di update
                    this.ultraProgressBar1.Value = 0;
                    if (_UsePublicFilePackage)
                    {
                        //Forza l'aggiornamento dello stato poiché il processo di update è partito da questa form e non dalla form frmDownloadUpdate
                        NativeMethods.SendMessage(progressBar2.Handle, 1040,
                            (IntPtr)3, (IntPtr)0);
                    }
                    // A 340 update that returns true closes the form with OK after the warning
                    // box. For the network transport it then posts a message so that a fresh
                    // connection check follows the device restart.
                    UpdateStatus("Force device update");
                    if (LocalUpdate.ForceDeviceUpdate_GARRALIA340() == true)
                    {
                        //Update completato, il device si riavvierà
                        Log.Instance.LogMsg("GARRALIA340 update completed! The device will restart.", Log.Level.Verbose);
                        UpdateStatus(_ResManager.GetString("z_msgUpdateCompletedRestart", BLShared.CurrentUICulture).Replace("\\n", "\n"));

                        string msg = _ResManager.GetString("z_msgUpdateCompletedRestart", BLShared.CurrentUICulture).Replace("\\n", "\n");
                        string cap = _ResManager.GetString("z_capUpdateCompletedRestart", BLShared.CurrentUICulture).Replace("\\n", "\n");
                        MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        this.DialogResult = DialogResult.OK;
                        this.Close();

                        if (btn_Custom.Checked)
                        {
                            //In caso l'apparecchio era connesso alla rete, si accede al dispositivo via rete. 
                            //Al riavvio il nuovo IP address potrebbe aver cambiato forzando una nuova connessione.
                            //Postando il messaggio, si effettua la verifica dell'ip reale autonomamente evitando situazioni anomale.
                            NativeMethods.PostMessage((IntPtr)0xFFFF, NativeMethods.WM_CHECK_NETWORK_DEVICE_CONNECTION, IntPtr.Zero, IntPtr.Zero);
                        }
                    }
                }
            }
            else if (deviceTypeConnected == BLShared.DeviceType.GARRALIA270_mk1 ||
                deviceTypeConnected == BLShared.DeviceType.GARRALIA270_mk2)
            {
                // After a 270 update, a required shutdown takes precedence over a required reboot.
                // Only when neither is required does StartApp run and the result become OK. The
                // form closes in all three cases.
                if (ForceUpdateGARRALIA270(deviceTypeConnected))
                {
                    //Update 270 terminato, riavvia/chiude applicazione
                    if (LocalUpdate.p_GARRALIA270_ShutdownRequired)
                    {
                        LocalUpdate.ShutDownGARRALIA270();
                    }
                    else if (LocalUpdate.p_GARRALIA270_RebootRequired)
                    {
                        LocalUpdate.RebootGARRALIA270();
                    }
                    else
                    {
                        this.StartApp();
                        this.DialogResult = DialogResult.OK;
                    }
                    this.Close();
                }
            }
            // Runs on every path, including failed preparation and unknown device types, so the
            // sub bar never stays visible after the click.
            HideSubProgressBar();
        }

        private bool UsePublicDirUpdatePackage(out int packageVersion)
        {
            // packageVersion stays 0 when the file is missing. When the file exists, it holds
            // whatever version was read, even if false is returned.
            packageVersion = 0;
            String folder = BLShared.GetUASFolder() + @"\Update\";
            String publicUpdatePackage = folder + "updatePackage.self";
            if (File.Exists(publicUpdatePackage))
            {
                packageVersion = Helpers.UpdatePackageVersion(publicUpdatePackage);
                // A version of -1 means the version could not be read, and false is returned. For
                // example, a file version of 12 against an embedded version of 10 returns true,
                // while 8 returns false.
                if (packageVersion != -1)
                {
                    return (Convert.ToInt32(packageVersion) >= LocalUpdate.EmbeddedUpdatePackgeVersion);
                }
            }
            return false;
        }
               

        /// <summary>
        /// Aggiorna stringa di stato download
        /// </summary>
        /// <param name="text">testo di stato da mostrare</param>
        private void UpdateStatus(String text)
        {
            // Calls from another thread are queued on the UI thread with BeginInvoke and do not
            // wait. The text color is reset only on the direct path.
            if (lbl_UpdateStatus.InvokeRequired)
            {
                lbl_UpdateStatus.BeginInvoke((MethodInvoker)(() =>
                {
                    lbl_UpdateStatus.Text = text;
                    lbl_UpdateStatus.Refresh();
                }));
            }
            else
            {
                lbl_UpdateStatus.ForeColor = System.Drawing.SystemColors.ControlText;
                lbl_UpdateStatus.Text = text;
                lbl_UpdateStatus.Refresh();
            }
        }

        private void UpdateProgressBar(int value)
        {
            // Values outside the bar's current range are dropped silently. That is why the maximum
            // must be set through SetProgressMaxValue before progress values arrive.
            if (value >= ultraProgressBar1.Minimum && value <= ultraProgressBar1.Maximum)
            {
                if (ultraProgressBar1.InvokeRequired)
                {
                    ultraProgressBar1.BeginInvoke((MethodInvoker)(() =>
                    {
                        ultraProgressBar1.Value = value;
                        ultraProgressBar1.Refresh();
                    }));
                }
                else
                {
                    ultraProgressBar1.Value = value;
                }
            }
        }

        private void UpdateSubProgressBar(int value)
        {
            // The designer sets the sub bar's Maximum to 20 with the default Minimum of 0, so
            // values 0 to 20 are accepted until SetSubProgressMaxValue changes the range.
            if (value >= progressBar2.Minimum && value <= progressBar2.Maximum)
            {
                if (progressBar2.InvokeRequired)
                {
                    progressBar2.BeginInvoke((MethodInvoker)(() =>
                    {
                        progressBar2.Value = value;
                        progressBar2.Refresh();
                    }));
                }
                else
                {
                    progressBar2.Value = value;
                }
            }
        }

        private void UpdateSubStatus(String text)
        {
            if (lbl_SubProgress.InvokeRequired)
            {
                lbl_SubProgress.BeginInvoke((MethodInvoker)(() =>
                {
                    lbl_SubProgress.Text = text;
                }));
            }
            else
            {
                lbl_SubProgress.Text = text;
            }
            // DoEvents pumps pending window messages, so the new text and any queued BeginInvoke
            // updates are painted while the caller keeps running.
            Application.DoEvents();
        }

        private void SetProgressMaxValue(int maxvalue)
        {
            if (ultraProgressBar1.InvokeRequired)
            {
                ultraProgressBar1.BeginInvoke((MethodInvoker)(() =>
                {
                    ultraProgressBar1.Maximum = maxvalue;
                }));
            }
            else
            {
                ultraProgressBar1.Maximum = maxvalue;
            }
            Application.DoEvents();
        }

        private void SetSubProgressMaxValue(int maxvalue)
        {
            if (progressBar2.InvokeRequired)
            {
                progressBar2.BeginInvoke((MethodInvoker)(() =>
                {
                    // The sub bar becomes visible only when a maximum is supplied.
                    // HideSubProgressBar hides it again before and after each forced update.
                    progressBar2.Visible = true;
                    progressBar2.Maximum = maxvalue;
                }));
            }
            else
            {
                progressBar2.Visible = true;
                progressBar2.Maximum = maxvalue;
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Hides the sub bar and clears its label, using the same thread marshalling as the other
        /// progress helpers, then pumps messages so the change is shown at once.
        /// </summary>
        private void HideSubProgressBar()
        {
            if (progressBar2.InvokeRequired)
            {
                progressBar2.BeginInvoke((MethodInvoker)(() =>
                {
                    progressBar2.Visible = false;
                }));
            }
            else
            {
                progressBar2.Visible = false;
            }

            if (lbl_SubProgress.InvokeRequired)
            {
                lbl_SubProgress.BeginInvoke((MethodInvoker)(() =>
                {
                    lbl_SubProgress.Text = "";
                }));
            }
            else
            {
                lbl_SubProgress.Text = "";
            }
            Application.DoEvents();
        }

        //nel dispositivo GARRALIA270 il device nella versione usb o di rete
        private bool ForceUpdateGARRALIA270(BLShared.DeviceType _DeviceTypeConnected)
        {
            // Returns true once preparation succeeds and the forced 270 update call has returned.
            // The caller then looks at LocalUpdate's shutdown and reboot flags.
            bool _UpdateCompleted = false;

            XMLDeviceInfo _DeviceInfo = GetDeviceInfo(btn_USB.Checked);

            if (LocalUpdate.PrepareDeviceUpdate(_DeviceTypeConnected, _DeviceInfo, true))
            {
                //Simula come se l'update fosse partito dall'apposita form di update
                this.ultraProgressBar1.Value = 0;
                UpdateStatus("Force device update");
                LocalUpdate.ForceDeviceUpdate_GARRALIA270(_DeviceTypeConnected);
                _UpdateCompleted = true;
            }

            return _UpdateCompleted;
        }

        private bool StartApp()
        {
            // Shows either an error box or a completion box, and returns whether LocalUpdate could
            // start the 270 application after the update.
            UpdateStatus("Update completed. Starting firmware.");
            if (LocalUpdate.Start270App() == false)
            {
                //Aggiornamento eseguito, errore nell'avvio applicazione. 
                //Questa condizione non dovrebbe mai accadere.
                Log.Instance.LogMsg("Error starting process, aborting update process.", Log.Level.Error);

                string strMsg = _ResManager.GetString("z_msgStartProcessError", BLShared.CurrentUICulture).Replace("\\n", "\n");
                string strCap = _ResManager.GetString("z_capStartProcessError", BLShared.CurrentUICulture).Replace("\\n", "\n");
                MessageBox.Show(strMsg, strCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                Log.Instance.LogMsg("Started process.", Log.Level.Verbose);

                string strMsg = _ResManager.GetString("z_msgUpdateCompleted", BLShared.CurrentUICulture).Replace("\\n", "\n");
                string strCap = _ResManager.GetString("z_capUpdateCompleted", BLShared.CurrentUICulture).Replace("\\n", "\n");
                MessageBox.Show(strMsg, strCap, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true; //Aggiornamento eseguito correttamente
            }
        }

    }

   
}
