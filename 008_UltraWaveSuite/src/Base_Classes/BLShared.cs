using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using UltraWave_Suite.Login;

namespace UltraWave_Suite.Base_Classes
{
    /// <summary>
    /// The program's session state and shared helpers: cultures, the current user and data
    /// folder, the kind of data folder and connected device, the schema version, unit factors and
    /// the program's folders. Cultures and the public folder are kept by the installer's BLShared.
    /// </summary>
    public static partial class BLShared
    {
        #region Enums

        public enum UIStatus
        {
            None,
            ModifyInProgress,
            Completted,
            ErrorOccured,
            UserCanceled,
            FailedToCreateDataFolder
        }

        public enum UIModes
        {
            Browse,
            NewEntry,
            EditEntry,
            DeleteEntry,
            /// <summary>The survey-list data access classes' name for NewEntry.</summary>
            Add = NewEntry,
            NewDataFolder = 5
        }

        /// <summary>
        /// The UI languages; the value indexes LanguageNames. EnglishKMUS is never offered.
        /// </summary>
        public enum UILanguages
        {
            English,
            French,
            German,
            Spanish,
            Italian,
            Dutch,
            EnglishKMUS
        }

        /// <summary>
        /// The value is stored with the data folder (DatabaseDeviceType), so existing numbers keep
        /// their meaning.
        /// </summary>
        public enum DeviceType
        {
            unknown = 0,
            SDT270_mk1 = 1,
            SDT270_mk2 = 2,
            SDT340 = 3,
            OnGuard = 4,
            Vigilant = 5,
            GARRALIA270_mk1 = SDT270_mk1,
            GARRALIA270_mk2 = SDT270_mk2,
            GARRALIA340 = SDT340
        }

        public enum BearingStatusEnum
        {
            bsDefault = 0,
            bsPredefined = 1,
            bsCustom = 2
        }

        /// <summary>
        /// The schema versions in upgrade order; the value is stored as DatabaseVersion and
        /// DbSetupDataAccess.VersionUpdate runs every step from the stored value + 1 to the last.
        /// The step numbers that VersionUpdate names itself (27, 43, 68) are fixed, the values
        /// between Add_Reporting_Tables_2021July and 68 are steps without changes.
        /// </summary>
        public enum UASVersions
        {
            Initial = 0,
            Include_Root_Parent_2009Apr10 = 1,
            Make_MeasurePara_Global_2009May27 = 2,
            MesPara_NewColumns_And_Defaults2009June13 = 3,
            System_Setting_Change_2009Aug12 = 4,
            Validate_Survey_Names_2009Sept15 = 5,
            Validate_TreeNode_Names_2009Sept16 = 6,
            Add_New_Sensors_2009Sept21 = 7,
            Insert_SystemSetting_LatestVersion_2009Oct06 = 8,
            Insert_SystemSetting_TempUnit_2009Oct12 = 9,
            Add_Sensor_Parameter_Columns_2009Oct27 = 10,
            Change_SensorSeq_Current_Value_2009Oct27 = 11,
            Add_270Survey_Parameter_Columns_2009Nov04 = 12,
            UpdateAlarmIcon_2009Nov06 = 13,
            Add_User_Owned_Sensors_2009Nov09 = 14,
            Insert_SystemSetting_TDPoints_2009Nov30 = 15,
            Insert_SystemSetting_Allowed_TrialLaunches_2010Jan20 = 16,
            Insert_SystemSetting_InitDate_DemoData_2010Jan21 = 17,
            Add_Humidity_Accelarometer_SensorTypes_2010Mar11 = 18,
            Insert_SystemSetting_AccelerationUnit_2010Mar22 = 19,
            Add_Needle_USSensors_Modify_Existing_Names_2010May31 = 20,
            Change_Accelerometer_mVG_Sensors_2010June03 = 21,
            Rename_Sensors_Name_2011April27 = 22,
            Add_and_Change_Columns_for_Accelero_Temp_Humidity_US_CategoryDetail_2012January17 = 23,
            Update_MeasurementNodes_names_and_Add_speed_for_vib_dyn_2012November16 = 24,
            Update_root_parent_id_2013February15 = 25,
            Add_SpecialFFTFunction_Column_To_FFTComments_2014May06 = 26,
            Update_CategoryDetails_Columns_2014December12 = 27,
            Update_ParaDish1_Default_Mixer_2014December12 = 28,
            Add_FlexID2_RS2NL_RS2T_sensors = 29,
            Add_Indexes_2016January11 = 30,
            Modify_Paradish1_Mixer_Filter_2016March21 = 31,
            Add_LubeCheckerPro_Management_2016May24 = 32,
            Modify_Graph_Settings_For_LubeSense_2016July07 = 33,
            Update_CategoryDetails_Recordtime_2016November04 = 34,
            Add_LUBExpert_Mode_SystemSetting_2016December08 = 35,
            Add_Column_stop_at_max_grease_2017February14 = 36,
            Rename_LubeSense1_2017February14 = 37,
            Add_Frequency_Units_2017November14 = 38,
            UpdateWindowingSettings_2017December26 = 39,
            Apply_LubeExpert_Changes_2018January15 = 40,
            Update_root_parent_id_2018LMarch02 = 41,
            Add_fk_grease_constraint_2018April30 = 42,
            Apply_LubeExpert_Changes_2019May7 = 43,
            Apply_UAS3_Changes_2019November27 = 44,
            Apply_UAS3_Changes_2020NovemberForValvivanOnly = 45,
            Apply_UAS3_Changes_2020November = 46,
            Add_Reporting_Tables_2021July = 47,
            Modify_BearingLogicAndGraphCursors_2021_December = 68,
            Modification_2022May = 69,
            Modification_2022November = 70,
            Clean_AfterBearingLogicAndGraphCursors_2022_May = 71,
            AddTreeNodeModbusIDField_2022November = 72,
            Add_RS2A_ExtUsAmp_sensors_CleanBadUserBearing_2023May = 73,
            Add_SpectraPLus_Test_Node_2023July = 74,
            Add_Workshop_Changes_2024February = 75,
            Add_Lube340_Management_2024March = 76,
            Add_NewMessagingSytem_2024June = 77,
            Update_NewMessagingSytem_changeRootParentId2025March = 78,
            Update_Lube340_Management_2026April = 79,
            Add_NewSensor_Accelero_404A_2026May = 80
        }

        /// <summary>
        /// Program releases by the schema version that brought their category detail columns.
        /// </summary>
        public enum DBVersions
        {
            UltraWave_1_7_2 = (int)UASVersions.Update_CategoryDetails_Columns_2014December12,
            UltraWave_1_9_15 = (int)UASVersions.Add_LubeCheckerPro_Management_2016May24,
            UltraWave_1_12 = (int)UASVersions.Apply_LubeExpert_Changes_2018January15,
            UltraWave_1_15 = (int)UASVersions.Apply_LubeExpert_Changes_2019May7,
            UltraWave_1_18 = (int)UASVersions.Modify_BearingLogicAndGraphCursors_2021_December
        }

        #endregion

        #region Constants

        public const string DefaultDatabaseName = "postgres";
        public const string DemoDatabaseName = "Demo";
        public const string RescueDatabaseName = "UAS_Rescue";
        public const string RescueDatabaseDisplayName = "Rescue";
        public const string WorkShopDatabaseName = "Workshop";
        public const string DefaultOperatorName = "Default";
        public const string DMBranchNodeName = "DataManager";
        public const string SDT170BranchNodeName = "170 Devices";
        public const string SDTDeviceBranchNodeName = "Devices";
        public const string GARRALIA170BranchNodeName = SDT170BranchNodeName;
        public const string GARRALIADeviceBranchNodeName = SDTDeviceBranchNodeName;

        /// <summary>
        /// Version of the dock layout; a saved layout of another version is not loaded.
        /// </summary>
        public const int DocManagerVersion = 2;

        /// <summary>
        /// Stored values are in g, mm/s, g (grease) and mm; these multiply a stored value into
        /// the display unit.
        /// </summary>
        public const double MillimeterPerSecSquared = 9806.65;
        public const double InchPerSecSquared = 386.08858;
        public const double InchesPerSec = 1.0 / 25.4;
        public const double Oz = 1.0 / 28.349523125;

        /// <summary>
        /// Culture names by UILanguages value.
        /// </summary>
        public static readonly string[] LanguageNames = { "en-US", "fr-FR", "de-DE", "es-ES", "it-IT", "nl-NL", "en-US" };

        /// <summary>
        /// Number format of stored decimal text: a point, no group separator, whatever the PC's
        /// culture.
        /// </summary>
        public static readonly NumberFormatInfo NumberFormatInfo_P = CultureInfo.InvariantCulture.NumberFormat;

        public static readonly Size TreeNodeIconSize = new Size(16, 16);

        private const string CompanyLabel = "GARRALIA";

        #endregion

        #region Session state

        private static bool _TrialModeRequested = false;

        static BLShared()
        {
            // The start sets the cultures from the settings file; until then the PC's are used.
            if (CheckInstall.Base_Classes.BLShared.CurrentUICulture == null)
            {
                CheckInstall.Base_Classes.BLShared.CurrentUICulture = CultureInfo.CurrentUICulture;
                CheckInstall.Base_Classes.BLShared.CurrentCulture = new CultureInfo(CultureInfo.CurrentCulture.Name);
            }
            if (CheckInstall.Base_Classes.BLShared.PCCulture == null)
            {
                CheckInstall.Base_Classes.BLShared.PCCulture = new CultureInfo(CultureInfo.CurrentCulture.Name);
            }
        }

        public static CultureInfo CurrentCulture
        {
            get { return CheckInstall.Base_Classes.BLShared.CurrentCulture; }
            set { CheckInstall.Base_Classes.BLShared.CurrentCulture = value; }
        }

        public static CultureInfo CurrentUICulture
        {
            get { return CheckInstall.Base_Classes.BLShared.CurrentUICulture; }
            set { CheckInstall.Base_Classes.BLShared.CurrentUICulture = value; }
        }

        public static CultureInfo PCCulture
        {
            get { return CheckInstall.Base_Classes.BLShared.PCCulture; }
            set { CheckInstall.Base_Classes.BLShared.PCCulture = value; }
        }

        /// <summary>
        /// Trial mode: no valid licence. Setting true forces trial mode; setting false only lifts
        /// that request, the licence check (LicenseLogic) still decides.
        /// </summary>
        public static bool IsTrialMode
        {
            get { return _TrialModeRequested || !new CheckInstall.Base_Classes.License.LicenseLogic(false).CheckActiveLicence(); }
            set { _TrialModeRequested = value; }
        }

        public static LoginUser CurrentUser { get; set; }
        public static int? CurrentDatabaseID { get; set; }
        public static int? RescueDatabaseID { get; set; }
        public static int? WorkShopDatabaseID { get; set; }

        /// <summary>
        /// Schema version of the current data folder (ReadCurrentVersion).
        /// </summary>
        public static UASVersions CurrentVersion { get; set; } = UASVersions.Initial;

        /// <summary>
        /// The schema version this program brings.
        /// </summary>
        public static int LatestVersion
        {
            get { return Enum.GetValues(typeof(UASVersions)).Cast<int>().Max(); }
        }

        public static DeviceType DataFolderDeviceType { get; set; } = DeviceType.unknown;
        public static DeviceType DeviceTypeConnected { get; set; } = DeviceType.unknown;
        public static bool DeviceConnectedLUBExpert { get; set; }

        /// <summary>
        /// Device emulators: the import reads the emulator's files (GetDeviceEmulatorPath) instead
        /// of a connected device.
        /// </summary>
        public static bool SDT340Emulator { get; set; }
        public static bool SDT2XXEmulator { get; set; }
        public static bool SDTDeviceEmulator
        {
            get { return SDT340Emulator || SDT2XXEmulator; }
        }

        public static bool ImportUAS4Menu { get; set; } = true;
        public static bool UnInitializedBearing { get; set; }
        public static bool UnInitializedGreaseGun { get; set; }

        public static bool IsSDT340DataFolder
        {
            get { return DataFolderDeviceType == DeviceType.SDT340; }
        }

        public static bool IsGARRALIA340DataFolder
        {
            get { return IsSDT340DataFolder; }
        }

        public static bool IsSDT270XxDataFolder
        {
            get { return DataFolderDeviceType == DeviceType.SDT270_mk1 || DataFolderDeviceType == DeviceType.SDT270_mk2; }
        }

        public static bool IsGARRALIA270XxDataFolder
        {
            get { return IsSDT270XxDataFolder; }
        }

        public static bool IsOnGuardDataFolder
        {
            get { return DataFolderDeviceType == DeviceType.OnGuard; }
        }

        public static bool IsVigilantdDataFolder
        {
            get { return DataFolderDeviceType == DeviceType.Vigilant; }
        }

        #endregion

        #region Folders and files

        public static string GetAllUsersPublicFolder()
        {
            return CheckInstall.Base_Classes.BLShared.GetAllUsersPublicFolder();
        }

        /// <summary>
        /// The program's folder in the public documents (the settings file lives there too).
        /// </summary>
        public static string GetUASFolder()
        {
            return EnsureFolder(Path.Combine(GetAllUsersPublicFolder(), "Documents", CompanyLabel, "UAS"));
        }

        public static string GetUASDataFolder()
        {
            return EnsureFolder(Path.Combine(GetUASFolder(), "Data"));
        }

        public static string GetUASReportFolder()
        {
            return EnsureFolder(Path.Combine(GetUASFolder(), "Reports"));
        }

        /// <summary>
        /// The folder of the program's log file.
        /// </summary>
        public static string GetUASLogFolder()
        {
            return EnsureFolder(Path.GetDirectoryName(Log.Instance.p_FileName));
        }

        public static string GetDeviceEmulatorPath()
        {
            return EnsureFolder(Path.Combine(GetUASFolder(), "Emulator"));
        }

        public static string DockConfigFileName
        {
            get { return Path.Combine(GetUASFolder(), "dockconfig.xml"); }
        }

        public static string UserDockConfigFileName
        {
            get
            {
                string user = CurrentUser != null && CurrentUser.UserID.HasValue ? CurrentUser.UserID.ToString() : "0";
                return Path.Combine(GetUASFolder(), "dockconfig_" + user + ".xml");
            }
        }

        public static string GraphConfigFileName
        {
            get { return Path.Combine(GetUASFolder(), "graphconfig.xml"); }
        }

        public static string BearingConfigFileName
        {
            get { return Path.Combine(GetUASFolder(), "bearingimportconfig.xml"); }
        }

        private static string EnsureFolder(string folder)
        {
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            return folder;
        }

        #endregion

        #region Reports

        /// <summary>
        /// True when the report engine's assemblies that the program references can be loaded.
        /// </summary>
        public static bool CheckIfCrystalReportForVS2022IsInstalled()
        {
            foreach (AssemblyName name in Assembly.GetExecutingAssembly().GetReferencedAssemblies())
            {
                if (name.Name.StartsWith("CrystalDecisions", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        Assembly.Load(name);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.Instance.LogMsg("Report engine not found: " + ex.Message, Log.Level.Warning);
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the download page of the report engine's runtime.
        /// </summary>
        public static void DownloadCrystalReport()
        {
            const string RuntimeUrl = "https://www.crystalreports.com/crystal-reports-visual-studio/";
            try
            {
                System.Diagnostics.Process.Start(RuntimeUrl);
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Could not open " + RuntimeUrl + ": " + ex.Message, Log.Level.Error);
                MessageBox.Show(RuntimeUrl, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// The main window's tree; an empty tree when the main window is not open.
        /// </summary>
        public static UltraTree GetRefutMaintTree()
        {
            foreach (Form form in Application.OpenForms)
            {
                UltraTree tree = form.Controls.Find("utMainTree", true).OfType<UltraTree>().FirstOrDefault();
                if (tree != null)
                {
                    return tree;
                }
            }
            return new UltraTree();
        }

        /// <summary>
        /// Splits a filter text into its keywords (separated by blanks, commas or semicolons).
        /// </summary>
        public static List<string> GetFilterKeywords(string Filter)
        {
            if (string.IsNullOrEmpty(Filter))
            {
                return new List<string>();
            }
            return Filter.Split(new[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        public static double ConvertCelciusToFahrenheit(double Celcius)
        {
            return Celcius * 9.0 / 5.0 + 32.0;
        }

        public static double ConvertFahrenheitToCelcius(double Fahrenheit)
        {
            return (Fahrenheit - 32.0) * 5.0 / 9.0;
        }

        public static byte[] GetImageData(string FilePath)
        {
            return File.ReadAllBytes(FilePath);
        }

        /// <summary>
        /// The image of the stored bytes (the stream stays open for the image's lifetime).
        /// </summary>
        public static Image GetOriginalImage(byte[] ImageData)
        {
            if (ImageData == null || ImageData.Length == 0)
            {
                return null;
            }
            return Image.FromStream(new MemoryStream(ImageData));
        }

        /// <summary>
        /// The image of the stored bytes at the size of the tree's icons.
        /// </summary>
        public static Image GetImage(byte[] ImageData)
        {
            Image original = GetOriginalImage(ImageData);
            if (original == null)
            {
                return null;
            }
            Bitmap icon = new Bitmap(TreeNodeIconSize.Width, TreeNodeIconSize.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(icon))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(original, 0, 0, icon.Width, icon.Height);
            }
            return icon;
        }

        private static readonly Random _Random = new Random();

        public static string RandomString(int Size, bool LowerCase)
        {
            StringBuilder builder = new StringBuilder(Size);
            for (int i = 0; i < Size; i++)
            {
                builder.Append((char)('A' + _Random.Next(26)));
            }
            return LowerCase ? builder.ToString().ToLower() : builder.ToString();
        }

        private static readonly string[] _LevelNames = { "Site", "Plant", "Area", "Line", "Machine", "Drive", "Component" };

        /// <summary>
        /// A demo node name for the tree level, at most MaxLength characters.
        /// </summary>
        public static string GenerateNodeName(int NodeLevel, int MaxLength)
        {
            string name = _LevelNames[Math.Min(Math.Max(NodeLevel, 0), _LevelNames.Length - 1)] + " " + RandomString(3, false) + _Random.Next(1, 100);
            return name.Length > MaxLength ? name.Substring(0, MaxLength) : name;
        }

        #endregion
    }
}
