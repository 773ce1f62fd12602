//v 3.2034.21.4
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRALIA.SharedClasses;
using System.IO;
using GARRALIA.SharedClasses.Helpers;
using CheckInstall.Base_Classes.XML;
using UltraWave_Suite;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Base_Classes.XML;

namespace UltraWave_Suite.Device
{
    /// <summary>
    /// Modal dialog that downloads a device's identification file and database to the PC and hands
    /// the database to DeviceBusinessLogic for import. Import drives the sequence. CheckDevice
    /// records the connected device type in BLShared and ValidIPAddress settles the address.
    /// GetDeviceInfo and GetDeviceDatabase then fetch files from the emulator folder or through a
    /// TransferForm dialog, while the progress members relay status to the labels and bars.
    /// BLShared.DeviceTypeConnected is shared static state that this form reads and rewrites
    /// throughout.
    /// </summary>
    public class frmImport : Form
    {
        /// <summary>
        /// Backing fields for the progress properties; each property setter also pushes its value
        /// to the matching label or bar.
        /// </summary>
        private string m_progress_text;
        private string m_subProgress_text;
        private int m_progress_value;
        /// <summary>
        /// Stays at its default until Import finishes a successful import and sets it to
        /// Completted; read through CurrentStatus.
        /// </summary>
        private BLShared.UIStatus _CurrentStatus;

        private IContainer components;
        private ProgressBar progressBar1;
        private Button btn_Download;
        private Button button2;
        private TextBox txt_ImportIP;
        private Label lbl_progress;
        private RadioButton btn_USB;
        private RadioButton btn_Custom;
        private Label lbl_SubProgress;
        private ProgressBar progressBar2;
        /// <summary>
        /// The usbMode, CustomIpAddress, network detection and connection check response of this
        /// panel feed CheckDevice; the radio and text handlers keep the panel in step with the
        /// form.
        /// </summary>
        private GARRALIA2xxDriverInstallation.UIControls.GARRALIA2xxDriverCheckPanel sdT2xxDriverCheckPanel1;

        /// <summary>
        /// Target folder for the downloaded device.xml, resolved once when the form is created.
        /// </summary>
        private string m_MyDocFolder = BLShared.GetUASFolder();
        /// <summary>
        /// Looks up every localized caption and message shown by this form, each time with
        /// BLShared.CurrentUICulture.
        /// </summary>
        private System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.Device.DeviceStrings", System.Reflection.Assembly.GetExecutingAssembly());

        public frmImport()
        {
            // Must run first, because every control used below is created inside
            // InitializeComponent.
            InitializeComponent();

            // The caption depends on which data folder is active, not on the device detected
            // later.
            if (BLShared.IsSDT340DataFolder)
            {
                Text = _ResManager.GetString("z_txtDownloadFromSDT340ToPc", BLShared.CurrentUICulture);
            }
            else
            {
                Text = _ResManager.GetString("z_txtDownloadFromSDT270ToPc", BLShared.CurrentUICulture);
            }
            
            // ALL
            // Setting statics
            BLShared.DeviceConnectedLUBExpert = false;

            // Replaces the designer value of 20. p_progress_value clamps anything above this, so a
            // reported value of 150 is shown as 110 and logged as a warning.
            progressBar1.Maximum = 110;  // for ALL devices

            // In either emulator mode the connection controls are locked and no change handlers
            // are attached. The text placed in the IP box therefore serves only as a label and
            // never reaches the driver check panel.
            if (BLShared.SDT340Emulator)
            {
                // The emulated device type is fixed up front; CheckDevice sets the same value
                // again before each download.
                BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT340;
                btn_USB.Checked = false;
                btn_USB.Enabled = false;
                btn_Custom.Checked = true;
                btn_Custom.Enabled = false;
                txt_ImportIP.Enabled = false;
                txt_ImportIP.Text = "SDT340 Emulator";
            }
            else if (BLShared.SDT2XXEmulator)
            {
                BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT270_mk2;
                btn_USB.Checked = false;
                btn_USB.Enabled = false;
                btn_Custom.Checked = true;
                btn_Custom.Enabled = false;
                txt_ImportIP.Enabled = false;
                txt_ImportIP.Text = "SDT270 Emulator";
            }
            else
            {
                btn_USB.Checked = true;   // PTS [13208] set usb as default, always.
                txt_ImportIP.Enabled = false;
                // The pre-filled address follows the type already recorded in BLShared. It is set
                // before the handlers below are attached, so it does not raise
                // Txt_ImportIP_TextChanged.
                if(BLShared.DeviceTypeConnected == BLShared.DeviceType.SDT340)
                {
                    txt_ImportIP.Text = GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(GARRALIA.SharedClasses.Enums.DeviceFamilyType.GARRALIA340);
                }
                else
                {
                    txt_ImportIP.Text = GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(GARRALIA.SharedClasses.Enums.DeviceFamilyType.GARRALIA270);
                }
                // From here on, switching the radio pair or editing the IP text updates the driver
                // check panel, and the restored values below pass through these handlers too.
                btn_USB.CheckedChanged += new EventHandler(btn_CheckedChanged);
                txt_ImportIP.TextChanged += new EventHandler(Txt_ImportIP_TextChanged);
                // Cleared so the panel starts without a custom address until a parseable one is
                // typed or restored.
                sdT2xxDriverCheckPanel1.CustomIpAddress = null;

                // Show the last stored connection mode and IP address
                try
                {
                    XMLDeviceConnection xmlDeviceConnectiopn = new XMLDeviceConnection();
                    // Stored settings are applied only when they load; otherwise the USB default
                    // chosen above stays.
                    if (xmlDeviceConnectiopn.LoadSDTDeviceIP())
                    {
                        txt_ImportIP.Text = xmlDeviceConnectiopn.CustomIP;
                        // Checking the custom radio unchecks btn_USB, which fires
                        // btn_CheckedChanged and switches the panel's mode. The restored IP text
                        // set just before likewise reaches the panel through
                        // Txt_ImportIP_TextChanged.
                        btn_Custom.Checked = !xmlDeviceConnectiopn.usbMode;

                        txt_ImportIP.Enabled = !btn_USB.Checked;
                    }
                    // Set whether or not the settings loaded, so the panel's mode matches the
                    // radio state once construction ends.
                    sdT2xxDriverCheckPanel1.usbMode = btn_USB.Checked;
                }
                catch (Exception ex)
                {
                    // The failure is logged and shown but not rethrown, so the form still opens
                    // with whatever values were set before the exception.
                    Log.Instance.LogMsg("frmImport: Error loading default IP from device connectivity file: " + ex.Message, Log.Level.Error);
                    MessageBox.Show(_ResManager.GetString("String35", BLShared.CurrentUICulture));
                }
            }
        }

        /// <summary>
        /// Static callback that receives the form as a plain object and enables the download button
        /// only while the server is reported alive.
        /// </summary>
        public static void OnServerConnectionChanged(object _this, bool serverIsAlive)
        {
            (_this as frmImport).btn_Download.Enabled = serverIsAlive;
        }

        /// <summary>
        /// Lets the caller check, after the dialog closes, whether an import completed.
        /// </summary>
        public BLShared.UIStatus CurrentStatus
        {
            get { return _CurrentStatus; }
        }

        /// <summary>
        /// Returns device ip adresse, based on connection mode (custom or usb)
        /// </summary>
        /// <returns>ip adresse</returns>
        private string DeviceIPAdresse()
        {
            // In USB mode the address comes from the fixed per-family value. A recorded type of
            // SDT340 yields the 340-family address, the default enum value yields the
            // Unknown-family address, and any other type yields the 270-family address.
            if (btn_USB.Checked)
            {
                if (BLShared.DeviceTypeConnected == default(BLShared.DeviceType))
                {
                    return GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(GARRALIA.SharedClasses.Enums.DeviceFamilyType.Unknown);
                }
                else if(BLShared.DeviceTypeConnected == BLShared.DeviceType.SDT340)
                {
                    return GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(GARRALIA.SharedClasses.Enums.DeviceFamilyType.GARRALIA340);
                }
                return GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(GARRALIA.SharedClasses.Enums.DeviceFamilyType.GARRALIA270);
            }
            else
            {
                // In custom mode the text box content is returned as typed; ValidIPAddress is
                // where it gets checked.
                return txt_ImportIP.Text;
            }
        }

        /// <summary>
        /// Getting the database from the SDT device to the pc
        /// </summary>
        /// <param name="_DeviceManager"></param>
        /// <returns>success</returns>
        private bool GetDeviceDatabase(DeviceBusinessLogic _DeviceManager)
        {
            // Emulator modes copy a prepared database file over the import target, overwriting any
            // earlier copy, and return true; only the real-device branch can return false.
            if (BLShared.SDT340Emulator)
            {
                //Copy *.db speciall for SDT340
                File.Copy(BLShared.GetDeviceEmulatorPath() + @"\sdt280.db", _DeviceManager.SQLiteFileName, true);
            }
            else if (BLShared.SDT2XXEmulator)
            {
                //Copy *.db speciall for SDT270
                if (BLShared.DeviceTypeConnected == BLShared.DeviceType.SDT270_mk2)
                {
                    File.Copy(BLShared.GetDeviceEmulatorPath() + @"\predmain_sdt270_mk2.db", _DeviceManager.SQLiteFileName, true);
                }
                else if (BLShared.DeviceTypeConnected == BLShared.DeviceType.SDT270_mk1)
                {
                    File.Copy(BLShared.GetDeviceEmulatorPath() + @"\predmain.db", _DeviceManager.SQLiteFileName, true);
                }
            }
            else
            {
                //Copy from Device
                using Synchronisation.TransferForm transferForm = new Synchronisation.TransferForm(DeviceIPAdresse(), true, sshCp_OnTransferStart, sshCp_OnTransferProgress, sshCp_OnTransferEnd);
                // Set before ShowDialog because sshCp_OnTransferStart reuses the current
                // sub-progress text as the label when it sizes the second bar.
                p_subProgress_text = _ResManager.GetString("z_txtDownloadDB", BLShared.CurrentUICulture);

                // The remote path depends on the device type recorded by CheckDevice; the local
                // target is always the manager's SQLite file name.
                if (BLShared.DeviceTypeConnected == BLShared.DeviceType.SDT270_mk1)
                {
                    transferForm.AddDownloadScpFile(_DeviceManager.SQLiteFileName, "/home/predmain.db");
                }
                else if(BLShared.DeviceTypeConnected == BLShared.DeviceType.SDT270_mk2)
                {
                    transferForm.AddDownloadScpFile(_DeviceManager.SQLiteFileName, "/home/predmain_sdt270_mk2.db");
                }
                else if (BLShared.DeviceTypeConnected == BLShared.DeviceType.SDT340)
                {
                    transferForm.AddDownloadScpFile(_DeviceManager.SQLiteFileName, "/mnt/media/card/records/sdt280.db");
                }

                // The transfer runs inside a modal dialog, so this call blocks until the copy ends
                // while the transfer callbacks drive progressBar2. The using declaration disposes
                // the dialog when this else block ends.
                transferForm.ShowDialog();
                transferForm.ClearFiles();

                // A false result is logged and shown here, and the false return tells Import to
                // stop and close the form.
                if (transferForm.p_result == false)
                {
                    Log.Instance.LogMsg("Error transferring database file from device at address " + DeviceIPAdresse(), Log.Level.Error);
                    MessageBox.Show(_ResManager.GetString("String43", BLShared.CurrentUICulture));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Get device info from SDT device and write it to the device.xml file in the m_MyDocFolder
        /// </summary>
        private void GetDeviceInfo()
        {
            // Either emulator branch copies a prepared info file to device.xml in m_MyDocFolder,
            // overwriting the previous one.
            if (BLShared.SDT340Emulator)
            {
                //Copy sdtappInfo.xml file 
                File.Copy(BLShared.GetDeviceEmulatorPath() + @"\sdtappInfo.xml", m_MyDocFolder + "\\device.xml", true);
            }
            else if (BLShared.SDT2XXEmulator)
            {
                //Copy sdt270appInfo.xml file 
                File.Copy(BLShared.GetDeviceEmulatorPath() + @"\sdt270appInfo.xml", m_MyDocFolder + "\\device.xml", true);
            }
            else
            {
                string DevicePath = string.Empty;

                using Synchronisation.TransferForm transferForm = new Synchronisation.TransferForm(DeviceIPAdresse(), true, sshCp_OnTransferStart, sshCp_OnTransferProgress, sshCp_OnTransferEnd);

                // Both 270 types share one remote info path; every other type, including SDT340,
                // uses the second path.
                if (BLShared.DeviceTypeConnected == BLShared.DeviceType.SDT270_mk1 || BLShared.DeviceTypeConnected == BLShared.DeviceType.SDT270_mk2)
                {
                    DevicePath = "/var/lock/sdt270appInfo.xml";
                }
                else
                {
                    DevicePath = "/var/sdt280info/sdtappInfo.xml";
                }
                // The file always lands as device.xml in m_MyDocFolder, whatever its remote name.
                transferForm.AddDownloadScpFile(m_MyDocFolder + "\\device.xml", DevicePath);

                transferForm.ShowDialog();
                // Failure is signalled by throwing rather than by a return value; Import catches
                // it, shows the transfer error and closes the form. The file list is cleared on
                // both paths before leaving.
                if (transferForm.p_result == false)
                {
                    transferForm.ClearFiles();
                    throw new Exception("Transfer timeout."); //excaption handling higher up.
                }
                transferForm.ClearFiles();
            }
        }

        /// <summary>
        /// Checks if the connected device is compatible with the selected UltraWave suite version
        /// </summary>
        /// <returns>true if device is compatible</returns>
        private bool CheckDevice()
        {
            // Emulators skip detection and fix the type directly, so the compatibility check below
            // is never reached for them and the method returns true.
            if (BLShared.SDT340Emulator)
            {
                BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT340;
            }
            else if (BLShared.SDT2XXEmulator)
            {
                BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT270_mk2;
            }
            else
            {
                // In custom (network) mode the family comes from the panel's network detection. A
                // 270-family answer always maps to SDT270_mk2 here, since this path does not
                // separate mk1 from mk2.
                if (btn_Custom.Checked)
                {
                    // The two data-folder branches test the same families in a different order. A
                    // recognized family is recorded either way; an unrecognized one records
                    // unknown, warns and returns false.
                    if (BLShared.IsSDT340DataFolder) // data folder sdt340
                    {
                        if (sdT2xxDriverCheckPanel1.p_DeviceDetection.NetworkdeviceFamily == GARRALIA.SharedClasses.Enums.DeviceFamilyType.GARRALIA340) // connected device is sdt340
                        {
                            BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT340;
                        }
                        else if (sdT2xxDriverCheckPanel1.p_DeviceDetection.NetworkdeviceFamily == GARRALIA.SharedClasses.Enums.DeviceFamilyType.GARRALIA270) // connected device is sdt270
                        {
                            BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT270_mk2;
                        }
                        else
                        {
                            BLShared.DeviceTypeConnected = BLShared.DeviceType.unknown;
                            MessageBox.Show(_ResManager.GetString("z_msgBadConnectedDevice", BLShared.CurrentUICulture).Replace("\\n", "\n"), _ResManager.GetString("z_txtTransferFromPcToDevice", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                    else if (BLShared.IsSDT270XxDataFolder) // data folder sdt270.mk1/2
                    {
                        if (sdT2xxDriverCheckPanel1.p_DeviceDetection.NetworkdeviceFamily == GARRALIA.SharedClasses.Enums.DeviceFamilyType.GARRALIA270) // connected device is sdt270
                        {
                            BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT270_mk2;
                        }
                        else if (sdT2xxDriverCheckPanel1.p_DeviceDetection.NetworkdeviceFamily == GARRALIA.SharedClasses.Enums.DeviceFamilyType.GARRALIA340) // connected device is sdt340
                        {
                            BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT340;
                        }
                        else
                        {
                            BLShared.DeviceTypeConnected = BLShared.DeviceType.unknown;
                            MessageBox.Show(_ResManager.GetString("z_msgBadConnectedDevice", BLShared.CurrentUICulture).Replace("\\n", "\n"), _ResManager.GetString("z_txtTransferFromPcToDevice", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }
                else // USB button was hit (Do USB detection) 
                {
                    // In USB mode the panel's last connection check response is used; a null
                    // response or any status other than Connected ends with a message and false.
                    GARRALIA2xxDriverInstallation.Classes.ConnectionCheckResponse furtherAttemptResponse = sdT2xxDriverCheckPanel1.GetConnectionCheckResponse;
                    //// Is the device responding to further usb connectivity commands
                    if (furtherAttemptResponse != null && furtherAttemptResponse.ConnectionStatus == GARRALIA2xxDriverInstallation.Enums.ConnectionStatus.Connected )
                    {
                        // Unlike the network path, USB detection tells mk1 and mk2 apart.
                        if (BLShared.IsSDT340DataFolder) // data folder sdt340
                        {
                            if (furtherAttemptResponse.IsGARRALIA340DeviceConnected()) // connected device is sdt340
                            {
                                BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT340;
                            }
                            else if (furtherAttemptResponse.IsGARRALIA270MK1DeviceConnected()) // connected device is sdt270 mk1
                            {
                                BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT270_mk1;
                            }
                            else if (furtherAttemptResponse.IsGARRALIA270MK2DeviceConnected()) // connected device is sdt270 mk2
                            {
                                BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT270_mk2;
                            }
                            else
                            {
                                BLShared.DeviceTypeConnected = BLShared.DeviceType.unknown;
                                MessageBox.Show(_ResManager.GetString("z_msgBadConnectedDevice", BLShared.CurrentUICulture).Replace("\\n", "\n"), _ResManager.GetString("z_txtTransferFromPcToDevice", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                        } 
                        else if (BLShared.IsSDT270XxDataFolder) // data folder sdt270.mk1/2
                        {
                            if (furtherAttemptResponse.IsGARRALIA270MK1DeviceConnected()) // connected device is sdt270 mk1
                            {
                                BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT270_mk1;
                            }
                            else if (furtherAttemptResponse.IsGARRALIA270MK2DeviceConnected()) // connected device is sdt270 mk2
                            {
                                BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT270_mk2;
                            }
                            else if (furtherAttemptResponse.IsGARRALIA340DeviceConnected()) // connected device is sdt340
                            {
                                BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT340;
                            }
                            else
                            {
                                BLShared.DeviceTypeConnected = BLShared.DeviceType.unknown;
                                MessageBox.Show(_ResManager.GetString("z_msgBadConnectedDevice", BLShared.CurrentUICulture).Replace("\\n", "\n"), _ResManager.GetString("z_txtTransferFromPcToDevice", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("SDT device could not be contacted. Is it powered on and connected to the computer?");
                        return false;
                    }
                }

                //Check on compatible device or ask the user
                if ((!BLShared.IsSDT340DataFolder && (BLShared.DeviceTypeConnected != BLShared.DeviceType.SDT270_mk1 && BLShared.DeviceTypeConnected != BLShared.DeviceType.SDT270_mk2)) ||
                (BLShared.IsSDT340DataFolder && BLShared.DeviceTypeConnected != BLShared.DeviceType.SDT340))
                {
                    // A detected device that does not match the active data folder is refused: the
                    // 340 folder needs SDT340, and any other folder needs mk1 or mk2. For example,
                    // with the 270 data folder and a 340-family network answer, the type becomes
                    // SDT340, this selection dialog opens modally with the form's caption, and the
                    // false return stops Import.
                    using (frmSelectCompatibleDevice selectCompatibleDevice = new frmSelectCompatibleDevice(Text))
                    {
                        selectCompatibleDevice.ShowDialog(this);
                    }
                    return false;
                }
            }
            // Reached for emulators, and for real devices that passed detection and match the data
            // folder.
            return true;
        }

        /// <summary>
        /// A simple method to check if the text in the IP address textbox contains a correct IP address
        /// </summary>
        /// <returns>true if the IP address is correct</returns>
        private bool ValidIPAddress()
        {
            //Only for SDT needed
            if (btn_USB.Checked || BLShared.SDT2XXEmulator || BLShared.SDT340Emulator)
            {
                //Set USB IP adress
                if (BLShared.IsSDT340DataFolder)
                {
                    // In USB or emulator mode the box is overwritten with the fixed address for
                    // the data folder's family, and the check always passes. This rewritten text
                    // is what Import later stores as the last connection.
                    txt_ImportIP.Text = GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(GARRALIA.SharedClasses.Enums.DeviceFamilyType.GARRALIA340);
                }
                else
                {
                    txt_ImportIP.Text = GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(GARRALIA.SharedClasses.Enums.DeviceFamilyType.GARRALIA270);
                }
                return true;
            }

            try
            {
                // Custom mode requires exactly four dot-separated parts; text with only two dots
                // splits into three parts and raises the parse exception with the wrong-count
                // message.
                string[] octets = txt_ImportIP.Text.Split(new char[] { Convert.ToChar(".") });
                if (octets.Length == 4)
                {
                    int id = 1;
                    foreach (string octet in octets)
                    {
                        // A non-numeric part makes Convert.ToByte throw FormatException, which the
                        // second catch reports. id counts parts from 1 so the message can name the
                        // position of a rejected part.
                        byte test = Convert.ToByte(octet);
                        if (test >= 255)
                        {
                            throw new Exceptions.ParseException(string.Format(_ResManager.GetString("String36", BLShared.CurrentUICulture), id));
                        }
                        id++;
                    }
                }
                else
                {
                    throw new Exceptions.ParseException(_ResManager.GetString("String37", BLShared.CurrentUICulture));
                }
                return true;
            }
            catch (Exceptions.ParseException ep)
            {
                // Both expected failures are shown, logged and return false. Import then stops
                // without closing the form, so the user can correct the entry.
                MessageBox.Show(_ResManager.GetString("String38", BLShared.CurrentUICulture) + ep.Message, _ResManager.GetString("String39", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Log.Instance.LogMsg("No correct IP address: " + ep.Message, Log.Level.Error);
                return false;
            }
            catch (FormatException fe)
            {
                MessageBox.Show(_ResManager.GetString("String40", BLShared.CurrentUICulture) + fe.Message, _ResManager.GetString("String39", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Log.Instance.LogMsg("No correct IP address: " + fe.Message, Log.Level.Error);
                return false;
            }
        }

        /// <summary>
        /// Download the data from SDT and import it into the database
        /// </summary>
        private void Import()
        {
             // Any exception not handled in a nested block ends up here: socket errors end the
             // attempt silently, and everything else is logged, shown and closes the form.
             try
            {
                //ALL 
                //Check connected device
                if (!CheckDevice()) return;

                //ALL
                //Valid ip address
                if (!ValidIPAddress()) return;

                // Both stay empty unless the device info supplies them; db_sdt280subversion is
                // filled only for SDT340.
                string firmWareversion = string.Empty;
                string db_sdt280subversion = string.Empty;

                // Both checks above ran first because the type CheckDevice records selects the
                // address, the remote file paths and the info reader used below. A false from
                // either check leaves the form open for another attempt.
                p_progress_text = _ResManager.GetString("String49", BLShared.CurrentUICulture);
                p_progress_value = 0;

                // DeviceIPAdresse is re-evaluated at each call, so log lines and transfers follow
                // the type recorded at that moment.
                Log.Instance.LogMsg("Loading device information from from device " + DeviceIPAdresse(), Log.Level.Verbose);
                //Get the device.xml from SDT
                try
                {
                    // Any failure in this fetch, including the timeout thrown by GetDeviceInfo, is
                    // logged and shown and closes the form before any database transfer starts.
                    GetDeviceInfo();
                }
                catch (Exception ex)
                {
                    Log.Instance.LogMsg("Error transferring identification file from device at address " + DeviceIPAdresse() + " exception: " + ex.Message, Log.Level.Error);
                    string message = _ResManager.GetString("String43", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    string caption = _ResManager.GetString("String42", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }


                //Get device info from device information
                if (BLShared.DeviceTypeConnected != BLShared.DeviceType.SDT340)
                {
                    // For non-340 devices the type is recomputed from the PCB issue. The type is
                    // first reset to unknown; an issue of 8 or lower then gives SDT270_mk1 and
                    // exactly 9 gives SDT270_mk2, while an issue of 10 or an empty one leaves it
                    // unknown. A non-numeric issue makes Convert.ToInt32 throw, which the outer
                    // catch reports.
                    XMLDeviceInfo deviceInfo = new XMLDeviceInfo();

                    deviceInfo.OpenDocument();
                    deviceInfo.LoadDeviceInfo();

                    firmWareversion = deviceInfo.p_firmwareVersion;
                    BLShared.DeviceTypeConnected = BLShared.DeviceType.unknown;
                    if (deviceInfo.p_PCBIssue != string.Empty)
                    {
                        if (Convert.ToInt32(deviceInfo.p_PCBIssue) <= 8)
                        {
                            BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT270_mk1; 
                        }
                        else if (Convert.ToInt32(deviceInfo.p_PCBIssue) == 9)
                        {
                            BLShared.DeviceTypeConnected = BLShared.DeviceType.SDT270_mk2; 
                        }
                    }
                    Log.Instance.LogMsg("Loaded device parameters " + deviceInfo.ToString(), Log.Level.Verbose);
                }
                else
                {
                    // SDT340 devices keep the type found by CheckDevice and also supply the
                    // database sub-version passed to the import.
                    XMLDevice340Info device340Info = new XMLDevice340Info();
                    device340Info.OpenDocument();
                    device340Info.LoadDeviceInfo();
                    firmWareversion = device340Info.p_firmwareVersion;
                    // [181067] applicable for sdt340 only
                    db_sdt280subversion = device340Info.p_db_sdt280SubVersion;
                }

                //Getting the database with Scp
                DeviceBusinessLogic deviceManager = new DeviceBusinessLogic(DeviceBusinessLogic.Modes.Import, DeviceIPAdresse());

                // The manager is created after the type may have been refined, so its address
                // follows the final type. Its progress delegates are wired before the transfer and
                // the import so every report reaches this form's bars and labels.
                deviceManager.p_ProgressValueDelegate += new ProgressValueDelegate(this.ProgressValue);
                deviceManager.p_ProgressStringDelegate += new ProgressStringDelegate(this.ProgressString);

                deviceManager.p_HideSubProgressDelegate += new HideSubProgressDelegate(this.HideSubProgressbar);
                deviceManager.p_SubProgressStringDelegate += new SubProgressStringDelegate(this.SetSubProgressText);
                deviceManager.p_SubProgressValueDelegate += new SubProgressValueDelegate(this.SetSubProgressValue);
                try
                {
                    // A false return and an exception end the same way: the error is logged and
                    // shown, and the form closes without importing.
                    if (!GetDeviceDatabase(deviceManager))
                    {
                        Log.Instance.LogMsg("Error transferring database file from device at address " + DeviceIPAdresse(), Log.Level.Error);
                        MessageBox.Show(_ResManager.GetString("String43", BLShared.CurrentUICulture));
                        Close();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Log.Instance.LogMsg("Error transferring database file from device at address " + DeviceIPAdresse() + " exception: " + ex.Message, Log.Level.Error);
                    MessageBox.Show(_ResManager.GetString("String43", BLShared.CurrentUICulture));
                    Close();
                    return;
                }

                // Second stage of the main progress, reached only once the database file has been
                // fetched.
                p_progress_text = _ResManager.GetString("String50", BLShared.CurrentUICulture);

                //Calling the import
                if (deviceManager.Import(firmWareversion, db_sdt280subversion))
                {
                    // The two summaries differ only in whether the manager reported errors or
                    // warnings; both append its statistics text.
                    if (!deviceManager.ErrorsWarningsOccured)
                    {
                        MessageBox.Show(_ResManager.GetString("String51", BLShared.CurrentUICulture).Replace("\\n", "\n") + deviceManager.Statistics, _ResManager.GetString("String48", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(_ResManager.GetString("String61", BLShared.CurrentUICulture).Replace("\\n", "\n") + deviceManager.Statistics + "\n\n" + _ResManager.GetString("String62", BLShared.CurrentUICulture).Replace("\\n", "\n"), _ResManager.GetString("String48", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Only a successful import marks the status completed, sends the download
                    // notification and passes the imported list on for interval compliance.
                    _CurrentStatus = BLShared.UIStatus.Completted;
                    Postgres.NotificationBusinessLogic.GetInstance().SendPGNotification(PostgreSQL.Notification.NotificationTypes.DownloadFromDevice, "");
                    TimeManagement.IntervalComplianceBusinessLogic.OnRestoreMeasurements(deviceManager.ImportList);
                }

                // The connection mode and the text box value are saved even when the import
                // returned false, but never in emulator mode; the constructor restores them the
                // next time the form opens.
                if (!BLShared.SDTDeviceEmulator)
                {
                    // PTS : [13028]
                    XMLDeviceConnection xmlDeviceConnection = new XMLDeviceConnection();
                    xmlDeviceConnection.StoreSDTDeviceIP(btn_USB.Checked, txt_ImportIP.Text);
                }

                p_progress_text = _ResManager.GetString("String52", BLShared.CurrentUICulture);

                // Every path that reaches this point closes the form, whatever the import result.
                Close();
            }
            catch (System.Net.Sockets.SocketException)
            {
                // swallow error
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Unhanled download error: " + ex.Message, Log.Level.Error);
                MessageBox.Show(_ResManager.GetString("String53", BLShared.CurrentUICulture).Replace("\\n", "\n") + ex.Message,_ResManager.GetString("String54", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Close();
            }
        }

        /// <summary>
        /// Button to download data from SDT device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Download_Click(object sender, EventArgs e)
        {
            Import();
        }

        /// <summary>
        /// Button to close the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// When the form is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmImport_OnLoad(object sender, EventArgs e)
        {
            Icon = UltraWave_Suite.Properties.Resources.SDTIcon;

            lbl_progress.Text = string.Empty;
            lbl_SubProgress.Text = string.Empty;
        }

        /// <summary>
        /// Called when the import is ready.
        /// </summary>
        /// <param name="CategoryIDs"></param>
        public void ImportComplete(List<string> CategoryIDs)
        {
        }

        /// <summary>
        /// Setting the value of the main progressbar
        /// </summary>
        /// <param name="value"></param>
        public void ProgressValue(int value)
        {
            // Target of the manager's progress delegate; going through p_progress_value applies
            // the clamp.
            p_progress_value = value;
        }

        /// <summary>
        /// Setting the text of the main progress label
        /// </summary>
        /// <param name="value"></param>
        public void ProgressString(string value)
        {
            // Target of the manager's text delegate; going through p_progress_text repaints the
            // label at once.
            p_progress_text = value;
        }

        public int p_progress_value
        {
             get
             {
                 return m_progress_value;
             }
             set
             {
                 // The clamped value is stored as well as shown, so the getter returns exactly
                 // what the bar displays.
                 m_progress_value = value;
                 if (m_progress_value >= progressBar1.Maximum)
                 {
                     m_progress_value = progressBar1.Maximum;
                     Log.Instance.LogMsg("Progress bar going higher then maximum: " + m_progress_value.ToString(), Log.Level.Warning);
                 }
                 progressBar1.Value = m_progress_value;
             }
        }

        /// <summary>
        /// Setting the text of the progress label
        /// </summary>
        public string p_progress_text
        {
            get
            {
                return m_progress_text;
            }
            set
            {
                m_progress_text = value;
                lbl_progress.Text = value;
                // The download and import run on the UI thread, so DoEvents lets the label repaint
                // while the work continues.
                Application.DoEvents();

            }
        }

        public string p_subProgress_text
        {
            get
            {
                return m_subProgress_text;
            }
            set
            {
                // Repaints the sub-progress label at once. GetDeviceDatabase sets this before a
                // transfer so the start callback can reuse the text.
                m_subProgress_text = value;
                lbl_SubProgress.Text = value;
                Application.DoEvents();
            }
        }


        /// <summary>
        /// When the sshCp object starts transfering a file, this event will show the progressbar.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="transferredBytes"></param>
        /// <param name="totalBytes"></param>
        /// <param name="message"></param>
        public void sshCp_OnTransferStart(string src, string dst, int transferredBytes, int totalBytes, string message)
        {
            // Sizes progressBar2 to the file's total bytes and keeps the current sub-progress
            // text; for a 4096-byte file the bar maximum becomes 4096.
            SetSubProgressText(p_subProgress_text, totalBytes);
        }

        /// <summary>
        /// This event is called everytime a chunk of the file is transfered.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="transferredBytes"></param>
        /// <param name="totalBytes"></param>
        /// <param name="message"></param>
        public void sshCp_OnTransferProgress(string src, string dst, int transferredBytes, int totalBytes, string message)
        {
            // transferredBytes is used directly as the bar value, so the bar fills in bytes
            // against the maximum set at transfer start.
            SetSubProgressValue(transferredBytes);
        }

        /// <summary>
        /// This event is called when the file transfer is complete.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="transferredBytes"></param>
        /// <param name="totalBytes"></param>
        /// <param name="message"></param>
        public void sshCp_OnTransferEnd(string src, string dst, int transferredBytes, int totalBytes, string message)
        {
            // Sets the final byte count, which fills the bar when it equals the total given at
            // start.
            SetSubProgressValue(transferredBytes);
        }

        //delegate for save settings
        private delegate void SetSubProgressTextCallback(string text, int maxValue);

        /// <summary>
        /// set the text for the sub progress
        /// </summary>
        /// <param name="text"></param>
        public void SetSubProgressText(string text, int maxvalue)
        {
            //Setting the text for the sub progressbar!
            if (this.progressBar2.InvokeRequired)
            {
                // A call from another thread is re-sent through Invoke to the control's thread.
                // There it re-enters this method, where InvokeRequired is false.
                SetSubProgressTextCallback d = new SetSubProgressTextCallback(SetSubProgressText);
                this.progressBar2.Invoke(d, new object[] { text, maxvalue });
            }
            else if (this.lbl_SubProgress.InvokeRequired)
            {
                SetSubProgressTextCallback d = new SetSubProgressTextCallback(SetSubProgressText);
                this.lbl_SubProgress.Invoke(d, new object[] { text, maxvalue });
            }
            else
            {
                // Shows the sub-progress controls before setting text and maximum; nothing in this
                // form sets them invisible again.
                lbl_SubProgress.Visible = true;
                progressBar2.Visible = true;
                Application.DoEvents();

                lbl_SubProgress.Text = text;
                progressBar2.Maximum = maxvalue;
                Application.DoEvents();
            }
        }

        //delegate for save settings
        private delegate void SetSubProgressValueCallback(int value);

        /// <summary>
        /// Setting the new value for the sub progressbar
        /// </summary>
        /// <param name="value"></param>
        public void SetSubProgressValue(int value)
        {
            //Can't be biger then the progrssbar!
            if (value <= progressBar2.Maximum)
            {
                // Values above the current maximum are dropped rather than clamped; for example,
                // 5000 against a maximum of 4096 leaves the bar unchanged.
                if (this.progressBar2.InvokeRequired)
                {
                    SetSubProgressValueCallback d = new SetSubProgressValueCallback(SetSubProgressValue);
                    this.progressBar2.Invoke(d, new object[] { value });
                }
                else
                {
                    progressBar2.Value = value;
                }
            }
        }


        /// <summary>
        /// Reset the sub progress
        /// </summary>
        public void HideSubProgressbar()
        {
            // Resets text and value only; visibility is left as SetSubProgressText set it.
            lbl_SubProgress.Text = "";
            progressBar2.Value = 0;
            Application.DoEvents();
        }

        /// <summary>
        /// Escape : should close the form
        /// Return : should import the data from the device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmImport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is set in InitializeComponent, so these keys reach the form even
                // while a child control has focus.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                else if (e.KeyCode == Keys.Return)
                {
                    Import();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from Import, is rethrown as SDTException carrying the
                // form and handler names.
                throw new SDTException(ex.Message, "frmImport", "frmImport_KeyDown(object sender, KeyEventArgs e)");
            }
        }


        /// <summary>
        /// When users changes ip address
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_ImportIP_TextChanged(object sender, EventArgs e)
        {
            // if good ip was entered, then update the drivercheck panel with the new ip address
            if (System.Net.IPAddress.TryParse(txt_ImportIP.Text, out System.Net.IPAddress ipAddress))
            {
                // Only text that IPAddress.TryParse accepts is passed on to the panel.
                sdT2xxDriverCheckPanel1.CustomIpAddress = txt_ImportIP.Text;
            }
            else
            {
                sdT2xxDriverCheckPanel1.CustomIpAddress = System.Net.IPAddress.None.ToString();
            }
        }

        /// <summary>
        /// When usb and custom radio button changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_CheckedChanged(object sender, EventArgs e)
        {
            // Attached only to btn_USB, but it runs whenever the pair switches, because checking
            // either radio changes btn_USB.Checked.
            txt_ImportIP.Enabled = !btn_USB.Checked;
            sdT2xxDriverCheckPanel1.usbMode = btn_USB.Checked;
            sdT2xxDriverCheckPanel1.Retry(); // not retry just clears the status window doesnt start a retry
        }

        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal of the components held in the container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. progressBar1's Maximum of 20 set here is replaced by 110 in the
        /// constructor, and btn_USB and the panel both start in USB mode.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmImport));
            this.progressBar1 = new ProgressBar();
            this.btn_Download = new Button();
            this.button2 = new Button();
            this.txt_ImportIP = new TextBox();
            this.lbl_progress = new Label();
            this.btn_USB = new RadioButton();
            this.btn_Custom = new RadioButton();
            this.lbl_SubProgress = new Label();
            this.progressBar2 = new ProgressBar();
            this.sdT2xxDriverCheckPanel1 = new GARRALIA2xxDriverInstallation.UIControls.GARRALIA2xxDriverCheckPanel();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Maximum = 20;
            this.progressBar1.Name = "progressBar1";
            // 
            // btn_Download
            // 
            resources.ApplyResources(this.btn_Download, "btn_Download");
            this.btn_Download.Name = "btn_Download";
            this.btn_Download.UseVisualStyleBackColor = true;
            this.btn_Download.Click += new EventHandler(this.btn_Download_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // txt_ImportIP
            // 
            resources.ApplyResources(this.txt_ImportIP, "txt_ImportIP");
            this.txt_ImportIP.Name = "txt_ImportIP";
            // 
            // lbl_progress
            // 
            resources.ApplyResources(this.lbl_progress, "lbl_progress");
            this.lbl_progress.Name = "lbl_progress";
            // 
            // btn_USB
            // 
            resources.ApplyResources(this.btn_USB, "btn_USB");
            this.btn_USB.Checked = true;
            this.btn_USB.Name = "btn_USB";
            this.btn_USB.TabStop = true;
            this.btn_USB.UseVisualStyleBackColor = true;
            // 
            // btn_Custom
            // 
            resources.ApplyResources(this.btn_Custom, "btn_Custom");
            this.btn_Custom.Name = "btn_Custom";
            this.btn_Custom.UseVisualStyleBackColor = true;
            // 
            // lbl_SubProgress
            // 
            resources.ApplyResources(this.lbl_SubProgress, "lbl_SubProgress");
            this.lbl_SubProgress.Name = "lbl_SubProgress";
            // 
            // progressBar2
            // 
            resources.ApplyResources(this.progressBar2, "progressBar2");
            this.progressBar2.Maximum = 20;
            this.progressBar2.Name = "progressBar2";
            // 
            // sdT2xxDriverCheckPanel1
            // 
            resources.ApplyResources(this.sdT2xxDriverCheckPanel1, "sdT2xxDriverCheckPanel1");
            this.sdT2xxDriverCheckPanel1.BackColor = Color.White;
            this.sdT2xxDriverCheckPanel1.CustomIpAddress = null;
            this.sdT2xxDriverCheckPanel1.Name = "sdT2xxDriverCheckPanel1";
            this.sdT2xxDriverCheckPanel1.usbMode = true;
            // 
            // frmImport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.sdT2xxDriverCheckPanel1);
            this.Controls.Add(this.lbl_SubProgress);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.btn_Custom);
            this.Controls.Add(this.btn_USB);
            this.Controls.Add(this.lbl_progress);
            this.Controls.Add(this.txt_ImportIP);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btn_Download);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImport";
            this.Load += new EventHandler(this.frmImport_OnLoad);
            this.KeyDown += new KeyEventHandler(this.frmImport_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
