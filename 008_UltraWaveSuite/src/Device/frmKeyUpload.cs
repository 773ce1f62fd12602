/*
 * Uploads a device key file to a device reached either over USB or at a typed network address.
 * Clicking Upgrade first runs CheckDevice, which records the connected device type in the shared
 * BLShared.DeviceTypeConnected and, in USB mode, sets m_IPAddress. GetIPAddress then checks the
 * typed address in Custom mode and takes it over. The user picks a key file, and the upload goes
 * either straight through a TransferForm for the 270 data folder or through Upgrade340Key, which
 * stops the device application, sends the key and restarts it. Errors are shown in message boxes
 * and written to the log rather than thrown to the caller.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using DeviceFamilyType = GARRALIA.SharedClasses.Enums.DeviceFamilyType;
using GARRALIA.SharedClasses.Helpers;
using GARRALIA2xxDriverInstallation.Enums;
using GARRALIA2xxDriverInstallation.Classes;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Base_Classes.XML;
using CheckInstall.Base_Classes.XML;
using UltraWave_Suite.Exceptions;
using UltraWave_Suite.Properties;

namespace UltraWave_Suite.Device
{
    using FSM.DotNetSSH;

    public partial class frmKeyUpload : Form
    {
        /// <summary>
        /// Supplies every localized message and caption, looked up by key in
        /// BLShared.CurrentUICulture. Several of these texts hold literal backslash-n pairs, which
        /// the callers replace with real line breaks.
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Device.DeviceStrings", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Target address for all transfers. CheckDevice sets it in USB mode and GetIPAddress sets
        /// it in Custom mode; it stays empty until one of them assigns it.
        /// </summary>
        private string m_IPAddress = string.Empty;

        public frmKeyUpload()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Fills the address box with the default address of the family chosen by the data folder,
        /// so switching to Custom starts from that value.
        /// </summary>
        private void frmKeyUpload_Load(object sender, EventArgs e)
        {
            this.Icon = Resources.GARRALIAIcon;
            lbl_progress.Text = string.Empty;

            // The data folder decides the family here and again in the upload click, whatever
            // device CheckDevice later detects.
            if (BLShared.IsGARRALIA270XxDataFolder)
            {
                txt_UploadIP.Text = GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.GARRALIA270);
            }
            else
            {
                txt_UploadIP.Text = GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.GARRALIA340);
            }
            // Setting Checked on a button that is already checked raises no CheckedChanged, so the
            // text box is disabled here directly instead of through btn_CheckedChanged.
            btn_USB.Checked = true;
            txt_UploadIP.Enabled = false;
        }

        /// <summary>
        /// Classifies the connected device and stores it in BLShared.DeviceTypeConnected. Returns
        /// false only after telling the user that the device is not supported.
        /// </summary>
        private bool CheckDevice()
        {
            bool bGoOn = true;

            // In Custom mode the family comes from the driver panel's network detection. A 270
            // family is always recorded as mk2 here, and m_IPAddress is left for GetIPAddress to
            // fill.
            if (btn_Custom.Checked)
            {
                if (this.garraLia2xxDriverCheckPanel1.p_DeviceDetection.NetworkdeviceFamily == DeviceFamilyType.GARRALIA270)
                {
                    BLShared.DeviceTypeConnected = BLShared.DeviceType.GARRALIA270_mk2;
                }
                else if (this.garraLia2xxDriverCheckPanel1.p_DeviceDetection.NetworkdeviceFamily == DeviceFamilyType.GARRALIA340)
                {
                    BLShared.DeviceTypeConnected = BLShared.DeviceType.GARRALIA340;
                }
                else
                {
                    BLShared.DeviceTypeConnected = BLShared.DeviceType.unknown;
                    MessageBox.Show(_ResManager.GetString("z_msgBadConnectedDevice", BLShared.CurrentUICulture).Replace("\\n", "\n"),
                        _ResManager.GetString("z_txtTransferFromPcToDevice", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    bGoOn = false;
                }
            }
            else
            {
                // In USB mode, if the response is null or not Established, no branch runs. The
                // method then returns true, and both the device type and m_IPAddress keep their
                // earlier values.
                ConnectionCheckResponse connection = this.garraLia2xxDriverCheckPanel1.GetConnectionCheckResponse;
                if (connection != null && connection.ConnectionStatus == ConnectionStatus.Established)
                {
                    // The 340 check runs before the two 270 checks, so a response that matches
                    // more than one is treated as 340. Both 270 generations use the 270 family
                    // address.
                    if (connection.IsGARRALIA340DeviceConnected())
                    {
                        BLShared.DeviceTypeConnected = BLShared.DeviceType.GARRALIA340;
                        m_IPAddress = GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.GARRALIA340);
                    }
                    else if (connection.IsGARRALIA270MK1DeviceConnected())
                    {
                        BLShared.DeviceTypeConnected = BLShared.DeviceType.GARRALIA270_mk1;
                        m_IPAddress = GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.GARRALIA270);
                    }
                    else if (connection.IsGARRALIA270MK2DeviceConnected())
                    {
                        BLShared.DeviceTypeConnected = BLShared.DeviceType.GARRALIA270_mk2;
                        m_IPAddress = GARRALIA.SharedClasses.Helpers.Utils.GetDeviceIPAdresse(DeviceFamilyType.GARRALIA270);
                    }
                    else
                    {
                        BLShared.DeviceTypeConnected = BLShared.DeviceType.unknown;
                        MessageBox.Show(_ResManager.GetString("z_msgBadConnectedDevice", BLShared.CurrentUICulture).Replace("\\n", "\n"),
                        _ResManager.GetString("z_txtTransferFromPcToDevice", BLShared.CurrentUICulture),
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        bGoOn = false;
                    }
                }
            }
            return bGoOn;
        }

        /// <summary>
        /// Checks the typed address in Custom mode and copies it into m_IPAddress only when every
        /// check passes. In USB mode it returns true and keeps the address CheckDevice set, so it
        /// must run after CheckDevice.
        /// </summary>
        private bool GetIPAddress()
        {
            if (btn_Custom.Checked)
            {
                try
                {
                    string[] strValues = txt_UploadIP.Text.Split('.');
                    if (strValues.Length == 4)
                    {
                        int i = 1;   // position in string to identify which number is wrong.
                        foreach (string element in strValues)
                        {
                            // Convert.ToByte already rejects anything above 255, so this test only
                            // catches exactly 255.
                            if (Convert.ToByte(element) >= 255)
                            {
                                throw new ParseException(string.Format(_ResManager.GetString("String36", BLShared.CurrentUICulture), i));
                            }
                            i++;
                        }
                    }
                    else
                    {
                        throw new ParseException(_ResManager.GetString("String37", BLShared.CurrentUICulture));
                    }
                }
                catch (ParseException x)
                {
                    MessageBox.Show(_ResManager.GetString("String38", BLShared.CurrentUICulture) + x.Message,
                        _ResManager.GetString("String39", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Log.Instance.LogMsg("No correct IP address: " + x.Message, Log.Level.Error);
                    return false;
                }
                catch (FormatException x)
                {
                    MessageBox.Show(_ResManager.GetString("String40", BLShared.CurrentUICulture) + x.Message,
                        _ResManager.GetString("String39", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Log.Instance.LogMsg("No correct IP address: " + x.Message, Log.Level.Error);
                    return false;
                }
                catch (OverflowException x)
                {
                    MessageBox.Show(_ResManager.GetString("String40", BLShared.CurrentUICulture) + x.Message,
                        _ResManager.GetString("String39", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Log.Instance.LogMsg("No correct IP address: " + x.Message, Log.Level.Error);
                    return false;
                }
                // Reached only when no exception was caught, since every catch returns false.
                m_IPAddress = txt_UploadIP.Text;
            }
            return true;
        }

        /// <summary>
        /// Device detection and the address check run before the file dialog, so a rejected device
        /// or address never leads to a file prompt.
        /// </summary>
        private void btn_UploadKey_Click(object sender, EventArgs e)
        {
            if (!CheckDevice())
            {
                return;
            }

            if (!GetIPAddress())
            {
                return;
            }

            byte[] keyByte = new byte[0];

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = _ResManager.GetString("String55", BLShared.CurrentUICulture);
            if (BLShared.IsGARRALIA270XxDataFolder)
            {
                openFileDialog.Filter = "GARRALIA270 Key Files|*.sdtkey";
            }
            else
            {
                openFileDialog.Filter = "GARRALIA340 Key Files|*.sdtkey";
            }

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Reads the whole file into memory. The 270 upload uses these bytes, while the 340
                // path reads the file again as text by its name.
                using (BinaryReader b = new BinaryReader(File.Open(openFileDialog.FileName, FileMode.Open)))
                {
                    int length = (int)b.BaseStream.Length;
                    keyByte = b.ReadBytes(length);
                }

                // Files shorter than 120 bytes are refused for both families before any transfer
                // starts.
                if (keyByte.Length < 120)
                {
                    MessageBox.Show(_ResManager.GetString("String56", BLShared.CurrentUICulture).Replace("\\n", "\n"));
                    return;
                }

                try
                {
                    // Stays disabled for the duration of the transfer and is re-enabled in
                    // finally, even when the upload throws.
                    btn_UploadKey.Enabled = false;

                    // The branch follows the data folder, not the type CheckDevice detected.
                    if (BLShared.IsGARRALIA270XxDataFolder)
                    {
                        UltraWave_Suite.Device.Synchronisation.TransferForm frm = new Synchronisation.TransferForm(m_IPAddress, true);
                        frm.Upload270Key(keyByte);
                    }
                    else
                    {
                        Upgrade340Key(openFileDialog.FileName);
                    }
                    // Upgrade340Key reports its own failures by message box and returns normally,
                    // so the form also closes after a failed 340 upgrade. Only an exception keeps
                    // it open.
                    Close();
                }
                catch (Exception x)
                {
                    MessageBox.Show(_ResManager.GetString("String57", BLShared.CurrentUICulture) + x.Message);
                    Log.Instance.LogMsg("Error uploading key: " + x.Message, Log.Level.Error);
                }
                finally
                {
                    btn_UploadKey.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Runs three steps over one TransferForm: the stop command, the key upgrade, then the
        /// start command, each shown modally with progress text on lbl_progress. If stopping fails,
        /// it returns before upgrading or restarting. Otherwise the start command runs whether or
        /// not the upgrade succeeded.
        /// </summary>
        private void Upgrade340Key(string fileName)
        {

            // Refresh makes the label repaint now, because the calls that follow run on the UI
            // thread and would otherwise delay the redraw.
            lbl_progress.Text = "Stopping garralia340 app";
            lbl_progress.Refresh();

            using UltraWave_Suite.Device.Synchronisation.TransferForm frm = new Synchronisation.TransferForm(m_IPAddress, true);

            // The command is queued on frm and runs when ShowDialog is called. p_result then tells
            // whether it succeeded.
            frm.AddSystemCommandScp("/sbin/garralia280stop", false);
            frm.ShowDialog();

            if (!frm.p_result)
            {
                Log.Instance.LogMsg("Error closing process, aborting update process.", Log.Level.Error);
                // ClearFiles empties the queue after each dialog, so the next ShowDialog runs only
                // the newly added command.
                frm.ClearFiles();

                string msg = _ResManager.GetString("z_msgCloseProcessError", BLShared.CurrentUICulture).Replace("\\n", "\n");
                string msgCaption = _ResManager.GetString("z_capCloseProcessError", BLShared.CurrentUICulture).Replace("\\n", "\n");
                MessageBox.Show(msg, msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                frm.ClearFiles();

                // AppendLine rejoins the lines, so the text sent uses Environment.NewLine endings
                // and ends with a line break, whatever endings the file used.
                string[] lines = System.IO.File.ReadAllLines(fileName);
                StringBuilder sb = new StringBuilder();
                foreach (string line in lines)
                {
                    sb.AppendLine(line);
                }

                string keyName;
                string keyMsg;
                string keyType;

                lbl_progress.Text = "Upgrading key";
                lbl_progress.Refresh();
                // keyMsg goes into the failure message and keyType into the success message.
                bool result = frm.Upgrade340Key(sb.ToString(), out keyName, out keyMsg, out keyType);
                frm.ClearFiles();
                if (!result)
                {
                    Log.Instance.LogMsg("Error Upgrade key.", Log.Level.Error);
                    string msg = "Error when upgrading key. " + keyMsg;
                    string msgTitle = "Upgrade key";
                    MessageBox.Show(msg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    Log.Instance.LogMsg("Key Upgraded successfully.", Log.Level.Error);
                    string msg = "Key '" + keyType + "' upgraded successfully";
                    string msgTitle = "Upgrade key";
                    MessageBox.Show(msg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Runs after both outcomes of the upgrade, so the application stopped above is
                // restarted either way.
                lbl_progress.Text = "Starting garralia340 app";
                lbl_progress.Refresh();
                frm.AddSystemCommandScp("/sbin/garralia280start", false);
                frm.ShowDialog();
                if (!frm.p_result)
                {
                    Log.Instance.LogMsg("Error starting process, aborting update process.", Log.Level.Error);
                    string msg = _ResManager.GetString("z_msgStartProcessError", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    string msgCaption = _ResManager.GetString("z_capStartProcessError", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    MessageBox.Show(msg, msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    Log.Instance.LogMsg("Started process.", Log.Level.Verbose);
                }
                frm.ClearFiles();
                lbl_progress.Text = String.Empty;
                lbl_progress.Refresh();
            }
        }


        /// <summary>
        /// Compares the equipment number embedded in a key file name with the one read from the
        /// device's info file. Returns true only when they match.
        /// </summary>
        private bool CheckGARRALIA340EquipmentNumber(string remoteFileName)
        {
            // Takes 9 characters starting at index 8 of the name without extension. A name shorter
            // than 17 characters throws here, outside both try blocks.
            string eqNumber = Path.GetFileNameWithoutExtension(remoteFileName).Substring(8, 9);
            lbl_progress.Text = "Checking device";

            Log.Instance.LogMsg("Loading device information from device " + this.m_IPAddress, Log.Level.Verbose);
            try
            {
                // download XML document
                string folder340 = BLShared.GetUASFolder();
                using UltraWave_Suite.Device.Synchronisation.TransferForm frmTemp = 
                    new UltraWave_Suite.Device.Synchronisation.TransferForm(m_IPAddress, true);
                // scp 
                frmTemp.AddDownloadScpFile(folder340 + "\\device.xml", "/var/garralia280info/sdtappInfo.xml");

                // The download of the device info XML into the UAS folder runs modally. A false
                // p_result is turned into an exception, so the catch below logs it and informs the
                // user.
                frmTemp.ShowDialog();
                if (!frmTemp.p_result)
                {
                    frmTemp.ClearFiles();
                    throw new Exception("Transfer timeout.");
                }
                frmTemp.ClearFiles();
            }
            catch (Exception x)
            {
                // A failed download is reported but does not end the method. The XML is still read
                // below, and any read error there ends in false.
                Log.Instance.LogMsg("Error transferring identification file from device at address " + this.m_IPAddress +
                    " exception: " + x.Message, Log.Level.Error);
                string msg = _ResManager.GetString("String43", BLShared.CurrentUICulture).Replace("\\n", "\n");
                string msgCaption = _ResManager.GetString("String42", BLShared.CurrentUICulture).Replace("\\n", "\n");
                MessageBox.Show(msg, msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Any exception while opening or reading the device info is swallowed and leads to the
            // false at the end.
            XMLDevice340Info deviceClass = new XMLDevice340Info();
            try
            {
                deviceClass.OpenDocument();
                deviceClass.LoadDeviceInfo();
                // A mismatch shows both numbers to the user and then falls through to return
                // false.
                if (eqNumber != deviceClass.p_eqNr)
                {
                    string msg = "Upgrade key not valid for this GARRALIA340." +
                        Environment.NewLine + "Device Equipment Nr: " + deviceClass.p_eqNr +
                        Environment.NewLine + "Upgrade Key Equipment Nr: " + eqNumber;
                    string msgTitle = "Upgrade key";
                    MessageBox.Show(msg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {

            }

            return false;
        }

        private void Close_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Both radio buttons share this handler, so one switch raises it twice. It checks only
        /// btn_Custom: in Custom mode it enables and focuses the address box, and otherwise it
        /// disables the box.
        /// </summary>
        private void btn_CheckedChanged(object sender, EventArgs e)
        {
            if (btn_Custom.Checked)
            {
                txt_UploadIP.Enabled = true;
                txt_UploadIP.Focus();
            }
            else
            {
                txt_UploadIP.Enabled = false;
                btn_USB.Focus();
            }
        }

    }
}
