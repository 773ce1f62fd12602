/*
 * Reads and writes the configuration rows of the opened data folder. Each row is identified by a
 * setting type and a key within that type, and holds its value as text. Reads without an explicit
 * list go through a static per-type cache tied to the session schema; the cache is emptied when
 * that schema changes. A key with no row falls back to DefaultValue, which mostly derives the
 * default from the key's enum name. Writes insert missing rows, update them and then drop the
 * affected types from the cache, so the next read fetches them again. The class also creates a new
 * data folder's configuration, lists and drops schemas, and measures database and schema sizes on
 * background tasks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.SystemConfig
{
    /// <summary>
    /// Business logic of the system configuration (tbl_mast_sysconfig): the default settings of the
    /// data folder, the static trending graph and its overlays, the time / frequency domain and
    /// lube baseline graphs and the graph export. Each setting is a (config_type, config_key)
    /// pair: config_type is a SysConfigTypes value, config_key a value of the enum of that type.
    /// Settings read without a list come from a cache of the session schema; a missing setting
    /// gives its default.
    /// </summary>
    public class SysConfigBusinessLogic
    {
        #region Enums

        /// <summary>
        /// These values are stored in the type column of each row, so renumbering them would detach
        /// existing rows.
        /// </summary>
        public enum SysConfigTypes
        {
            Default_Settings = 0,
            StaticTrending_Defaults = 1,
            StaticTrending_MainGraph = 2,
            StaticTrending_OverlayOne = 3,
            StaticTrending_OverlayTwo = 4,
            StaticTrending_OverlayThree = 5,
            TimeDomain_Graph_Defaults = 6,
            FrequencyDomain_Graph_Defaults = 7,
            Export_Graph_Defaults = 8,
            LubeInitial_BaseLine_Defaults = 9
        }

        public enum DefaultSettings
        {
            /// <summary>
            /// These values are stored in the key column, so they must not change.
            /// </summary>
            DatabaseID = 0,
            DatabaseIconID = 1,
            WindowFuntionType = 2,
            ReportPaperSize = 3,
            TemperatureUnit = 4,
            TDNumberOfPoints = 5,
            TrialLaunches = 6,
            DemoDataInitDate = 7,
            DatabaseVersion = 8,
            VelocityUnit = 9,
            GreaseUnit = 10,
            AmountGreaseHalfStroke = 11,
            /// <summary>
            /// A second name for key 11. KeysOf removes the duplicate value, so only one row is
            /// created for it.
            /// </summary>
            GreaseAmoutHalfStroke = AmountGreaseHalfStroke,
            BearingUnit = 12,
            FrequencyUnit = 13,
            LUBExpertMode = 14,
            AccelerationUnit = 15,
            DatabaseDeviceType = 16,
            TimeDomainPreview = 17,
            FFTPreview = 18,
            ShowIntervalComplianceKPI = 19,
            DatabaseRootID = 20,
            ProxyEnabled = 21,
            ProxyAddress = 22,
            ProxyPort = 23,
            ProxyAuthentication = 24,
            ProxyUserName = 25,
            ProxyPassword = 26,
            ProxyDomain = 27
        }

        /// <summary>
        /// Keys here and in the key enums below take implicit values from their position, so
        /// inserting a member anywhere but the end shifts the keys of stored rows.
        /// </summary>
        public enum StaticTrendingDefaults
        {
            GraphBackGroundColor,
            GraphForeGroundColor,
            DeskBackGroundColor,
            DeskForeGroundColor,
            LabelFont,
            LabelBold,
            LabelItalic,
            LabelUnderline,
            QuickStyle,
            EventColor,
            MeasureLimit_All,
            MeasureLimit_DateRange,
            MeasureLimit_FromEvent,
            MeasureLimit_Recent,
        }

        public enum StaticTrendingGraphSettings
        {
            AxisLineColor,
            XAxisThikness_PointType,
            XAxisStyle,
            XAxisShowGridLines,
            YAxisShowGridLines,
            ShowUSRMS,
            USRMSLineColor,
            USRMSPointStyle,
            USRMSPointStyleSize,
            USRMSLineStyle,
            USRMSMaxYValue,
            ShowUSMaxRMS,
            USMaxRMSLineColor,
            USMaxRMSPointStyle,
            USMaxRMSPointStyleSize,
            USMaxRMSLineStyle,
            USMaxRMSMaxYValue,
            ShowUSRealPeak,
            USRealPeakLineColor,
            USRealPeakPointStyle,
            USRealPeakPointStyleSize,
            USRealPeakLineStyle,
            USRealPeakMaxYValue,
            ShowUSCrestFact,
            USCrestFactLineColor,
            USCrestFactPointStyle,
            USCrestFactPointStyleSize,
            USCrestFactLineStyle,
            USCrestFacMaxYValue,
            ShowLubeSenseRMS,
            LubeSenseRMSLineColor,
            LubeSenseRMSPointStyle,
            LubeSenseRMSPointStyleSize,
            LubeSenseRMSLineStyle,
            LubeSenseRMSMaxYValue,
            ShowLubeSenseMaxRMS,
            LubeSenseMaxRMSLineColor,
            LubeSenseMaxRMSPointStyle,
            LubeSenseMaxRMSPointStyleSize,
            LubeSenseMaxRMSLineStyle,
            LubeSenseMaxRMSMaxYValue,
            ShowLubeSenseRealPeak,
            LubeSenseRealPeakLineColor,
            LubeSenseRealPeakPointStyle,
            LubeSenseRealPeakPointStyleSize,
            LubeSenseRealPeakLineStyle,
            LubeSenseRealPeakMaxYValue,
            ShowLubeSenseCrestFact,
            LubeSenseCrestFactLineColor,
            LubeSenseCrestFactPointStyle,
            LubeSenseCrestFactPointStyleSize,
            LubeSenseCrestFactLineStyle,
            LubeSenseCrestFacMaxYValue,
            ShowLubeSenseGreaseQty,
            LubeSenseGreaseQtyLineColor,
            LubeSenseGreaseQtyPointStyle,
            LubeSenseGreaseQtyPointStyleSize,
            LubeSenseGreaseQtyLineStyle,
            LubeSenseGreaseQtyMaxYValue,
            ShowVibAccRMS,
            VibAccRMSLineColor,
            VibAccRMSPointStyle,
            VibAccRMSPointStyleSize,
            VibAccRMSLineStyle,
            VibAccRMSMaxYValue,
            ShowVibPeak,
            VibPeakLineColor,
            VibPeakPointStyle,
            VibPeakPointStyleSize,
            VibPeakLineStyle,
            VibPeakMaxYValue,
            ShowVibCrestFact,
            VibCrestFactLineColor,
            VibCrestFactPointStyle,
            VibCrestFactPointStyleSize,
            VibCrestFactLineStyle,
            VibCrestFacMaxYValue,
            ShowVibVeloRMS,
            VibVeloRMSLineColor,
            VibVeloRMSPointStyle,
            VibVeloRMSPointStyleSize,
            VibVeloRMSLineStyle,
            VibVeloRMSMaxYValue,
            ShowHumidityRelValue,
            HumidityRelValueLineColor,
            HumidityRelValuePointStyle,
            HumidityRelValuePointStyleSize,
            HumidityRelValueLineStyle,
            HumidityRelValueMaxYValue,
            ShowHumidityDryTempValue,
            HumidityDryTempValueLineColor,
            HumidityDryTempValuePointStyle,
            HumidityDryTempValuePointStyleSize,
            HumidityDryTempValueLineStyle,
            HumidityDryTempValueMaxYValue,
            ShowTempValue,
            TempValueLineColor,
            TempValuePointStyle,
            TempValuePointStyleSize,
            TempValueLineStyle,
            TempValueMaxYValue,
            ShowRPMValue,
            RPMValueLineColor,
            RPMValuePointStyle,
            RPMValuePointStyleSize,
            RPMValueLineStyle,
            RPMValueMaxYValue,
            ShowMFLValue,
            MFLValueLineColor,
            MFLValuePointStyle,
            MFLValuePointStyleSize,
            MFLValueLineStyle,
            MFLValueMaxYValue,
            ShowAlarms,
            ShowEvents,
        }

        /// <summary>
        /// One key set shared by the three overlay types; the type column tells the overlays apart.
        /// </summary>
        public enum StaticTrendingOverlaySettings
        {
            ShowUSRMSAxis,
            USRMSAxisLineColor,
            USRMSAxisThikness_PointStyle,
            USRMSAxisStyle,
            USRMSMaxYValue,
            ShowUSMaxRMSAxis,
            USMaxRMSAxisLineColor,
            USMaxRMSAxisThikness_PointStyle,
            USMaxRMSAxisStyle,
            USMaxRMSMaxYValue,
            ShowUSRealPeakAxis,
            USRealPeakAxisLineColor,
            USRealPeakAxisThikness_PointStyle,
            USRealPeakAxisStyle,
            USRealPeakMaxYValue,
            ShowUSCrestFacAxis,
            USCrestFacAxisLineColor,
            USCrestFacAxisThikness_PointStyle,
            USCrestFacAxisStyle,
            USCrestFacMaxYValue,
            ShowLubeSenseRMSAxis,
            LubeSenseRMSAxisLineColor,
            LubeSenseRMSAxisThikness_PointStyle,
            LubeSenseRMSAxisStyle,
            LubeSenseRMSMaxYValue,
            ShowLubeSenseMaxRMSAxis,
            LubeSenseMaxRMSAxisLineColor,
            LubeSenseMaxRMSAxisThikness_PointStyle,
            LubeSenseMaxRMSAxisStyle,
            LubeSenseMaxRMSMaxYValue,
            ShowLubeSenseRealPeakAxis,
            LubeSenseRealPeakAxisLineColor,
            LubeSenseRealPeakAxisThikness_PointStyle,
            LubeSenseRealPeakAxisStyle,
            LubeSenseRealPeakMaxYValue,
            ShowLubeSenseCrestFacAxis,
            LubeSenseCrestFacAxisLineColor,
            LubeSenseCrestFacAxisThikness_PointStyle,
            LubeSenseCrestFacAxisStyle,
            LubeSenseCrestFacMaxYValue,
            ShowLubeSenseGreaseQtyAxis,
            LubeSenseGreaseQtyAxisLineColor,
            LubeSenseGreaseQtyAxisThikness_PointStyle,
            LubeSenseGreaseQtyAxisStyle,
            LubeSenseGreaseQtyMaxYValue,
            ShowVibAccRMSAxis,
            VibAccRMSAxisLineColor,
            VibAccRMSAxisThikness_PointStyle,
            VibAccRMSAxisStyle,
            VibAccRMSMaxYValue,
            ShowVibVeloRMSAxis,
            VibVeloRMSAxisLineColor,
            VibVeloRMSAxisThikness_PointStyle,
            VibVeloRMSAxisStyle,
            VibVeloRMSMaxYValue,
            ShowVibPeakAxis,
            VibPeakAxisLineColor,
            VibPeakAxisThikness_PointStyle,
            VibPeakAxisStyle,
            VibPeakMaxYValue,
            ShowVibCrestFacAxis,
            VibCrestFacAxisLineColor,
            VibCrestFacAxisThikness,
            VibCrestFacAxisStyle,
            VibCrestFacMaxYValue,
            ShowHumidityRelValueAxis,
            HumidityRelValueAxisLineColor,
            HumidityRelValueAxisThikness_PointStyle,
            HumidityRelValueAxisStyle,
            HumidityRelValueMaxYValue,
            ShowHumidityDryTempValueAxis,
            HumidityDryTempValueAxisLineColor,
            HumidityDryTempValueAxisThikness_PointStyle,
            HumidityDryTempValueAxisStyle,
            HumidityDryTempValueMaxYValue,
            ShowTempValueAxis,
            TempValueAxisLineColor,
            TempValueAxisThikness_PointStyle,
            TempValueAxisStyle,
            TempValueMaxYValue,
            ShowRPMValueAxis,
            RPMValueAxisLineColor,
            RPMValueAxisThikness_PointStyle,
            RPMValueAxisStyle,
            RPMValueMaxYValue,
            ShowMFLValueAxis,
            MFLValueAxisLineColor,
            MFLValueAxisThikness_PointStyle,
            MFLValueAxisStyle,
            MFLValueMaxYValue,
            ShowAlarms,
            ShowEvents,
        }

        /// <summary>
        /// KeyEnum maps the time domain, frequency domain and lube baseline types here, so all
        /// three share these keys.
        /// </summary>
        public enum GraphDomainDefaults
        {
            GraphBackGroundColor,
            GraphForeGroundColor,
            DeskBackGroundColor,
            DeskForeGroundColor,
            LabelFont,
            LabelBold,
            LabelItalic,
            LabelUnderline,
            Line1Color,
            Line2Color,
            MaxYValue,
            Line1Style,
            Line1PointStyle,
            Line2Style,
            Line2PointStyle,
            QuickStyle,
            Line1PointStyleSize,
            Line2PointStyleSize,
        }

        public enum ExportGraphDefaults
        {
            ExportType,
            ExportDestination,
            ExportSizeDef,
            ExportLargeFont,
            ExportDpi,
            ExportWidth,
            ExportHeight,
            ExportFileDef,
        }

        /// <summary>
        /// Where the static trending settings screen stores: the system's defaults or one graph. The
        /// forms open the defaults as SystemSetting and save them as TrendingDefaults: one mode.
        /// </summary>
        public enum StaticTrendModes
        {
            TrendingDefaults,
            GraphSetting,
            /// <summary>
            /// An alias with value 0, so SystemSetting compares equal to TrendingDefaults.
            /// </summary>
            SystemSetting = TrendingDefaults
        }

        public enum PaperSizes
        {
            A4 = 0,
            Letter = 1
        }

        #endregion

        #region Fields

        /// <summary>
        /// A per-instance data access object. The caches below are static and shared by every
        /// instance.
        /// </summary>
        private SysConfigDataAccess _DataAccess = new SysConfigDataAccess();

        /// <summary>Settings of the session schema, per type (filled on first use).</summary>
        private static Dictionary<SysConfigTypes, List<SysConfig>> _Cache = new Dictionary<SysConfigTypes, List<SysConfig>>();
        /// <summary>
        /// The schema the cache was filled for. A different DAShared.SessionSchema empties the
        /// cache on the next read.
        /// </summary>
        private static string _CacheSchema = null;

        /// <summary>Settings of the schema last loaded by LoadSchemaGraphDefaultSettings (type, key) -> value.</summary>
        private static Dictionary<KeyValuePair<int, int>, string> _LastSchemaSettings = null;

        /// <summary>
        /// Guards _Cache, _CacheSchema and _LastSchemaSettings together.
        /// </summary>
        private static readonly object _Lock = new object();

        #endregion

        #region Initialisation, version, constraints

        /// <summary>
        /// Creates the configuration tables of a new data folder and fills them with the defaults:
        /// every setting of every type, the alarm icons and the alarm levels. The data folder is
        /// created at the latest database version.
        /// </summary>
        public bool InitializeSysConfig()
        {
            // The tables must exist before settings, icons and levels are written.
            _DataAccess.CreateDatabaseObjects();

            List<SysConfig> settings = new List<SysConfig>();
            // Config ids run from 1 across all types, in enum order, each key taking the next id.
            // So the first key of the second type follows the last key of the first type.
            int configID = 1;
            foreach (SysConfigTypes type in Enum.GetValues(typeof(SysConfigTypes)))
            {
                foreach (int key in KeysOf(type))
                {
                    if (type == SysConfigTypes.Default_Settings && key == (int)DefaultSettings.DatabaseRootID)
                    {
                        // written once the root node exists (Insert_DatabaseRootID_March2025)
                        continue;
                    }
                    // With an unknown device type this branch is skipped and the key gets its
                    // DefaultValue below. GetHashCode on an enum gives its numeric value, which is
                    // what is stored.
                    if (type == SysConfigTypes.Default_Settings && key == (int)DefaultSettings.DatabaseDeviceType && BLShared.DataFolderDeviceType != BLShared.DeviceType.unknown)
                    {
                        // the device type chosen for the new data folder (frmDatabase, frmImportUAS4)
                        settings.Add(new SysConfig(configID++, (int)type, key, BLShared.DataFolderDeviceType.GetHashCode().ToString()));
                        // Skips the default row, so each key gets exactly one row.
                        continue;
                    }
                    settings.Add(new SysConfig(configID++, (int)type, key, DefaultValue(type, key)));
                }
            }
            // All rows are written in one call after the loop.
            _DataAccess.SaveSystemSettings(settings);

            // Icon ids 1 to 4 go with the same colour names used for the alarm levels below.
            _DataAccess.SaveAlarmIcon(1, "Green", Properties.Resources.Alarm_Normal2);
            _DataAccess.SaveAlarmIcon(2, "Blue", Properties.Resources.Alarm_Alert2);
            _DataAccess.SaveAlarmIcon(3, "Orange", Properties.Resources.Alarm_Warning2);
            _DataAccess.SaveAlarmIcon(4, "Red", Properties.Resources.Alarm_Danger2);

            // level ids are the values of AlarmBusinessLogic.AlarmLevels
            _DataAccess.SaveAlarmLevel("Green", 2, "Normal");
            _DataAccess.SaveAlarmLevel("Blue", 3, "Alert");
            _DataAccess.SaveAlarmLevel("Orange", 4, "Warning");
            _DataAccess.SaveAlarmLevel("Red", 5, "Danger");

            // Drops lists cached for whatever schema was read before, so later reads see the new
            // rows.
            ClearCache();
            // There is no try here, so an exception from any call above reaches the caller instead
            // of a false result.
            return true;
        }

        /// <summary>
        /// Puts back the alarm icons that a data folder lacks.
        /// </summary>
        public static void FixMissingAlarmIcons()
        {
            // Writes the same four icons, with the same ids and colours, as InitializeSysConfig.
            SysConfigDataAccess da = new SysConfigDataAccess();
            da.SaveAlarmIcon(1, "Green", Properties.Resources.Alarm_Normal2);
            da.SaveAlarmIcon(2, "Blue", Properties.Resources.Alarm_Alert2);
            da.SaveAlarmIcon(3, "Orange", Properties.Resources.Alarm_Warning2);
            da.SaveAlarmIcon(4, "Red", Properties.Resources.Alarm_Danger2);
        }

        public static List<TableConstraint> GetAllMandatoryConstraints()
        {
            try
            {
                return new SysConfigDataAccess().GetAllMandatoryConstraints();
            }
            catch (Exception exc)
            {
                // Any data access error is rethrown as SDTException carrying this class and method
                // name.
                throw new SDTException(exc.Message, "SysConfigBusinessLogic", "public static GetAllMandatoryConstraints()");
            }
        }

        public static bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            try
            {
                // The update runs first, and the caches are cleared only after it returns. An
                // exception skips the clearing and is rethrown as SDTException.
                bool done = new SysConfigDataAccess().VersionUpdate(CurrentVersion);
                lock (_Lock) { _Cache.Clear(); _LastSchemaSettings = null; }
                return done;
            }
            catch (Exception exc)
            {
                throw new SDTException(exc.Message, "SysConfigBusinessLogic", "public static VersionUpdate(BLShared.UASVersions CurrentVersion)");
            }
        }

        public static bool Insert_DatabaseRootID_March2025()
        {
            // Adds the root id row, then drops the cached lists so the next read of the default
            // settings sees it.
            bool done = new SysConfigDataAccess().Insert_DatabaseRootID_March2025();
            lock (_Lock) { _Cache.Clear(); }
            return done;
        }

        public void Reset_SystemSetting_GraphSettings_2020November(string _Schema, int _dbVersion)
        {
            // Both schema-level conversions clear every cache afterwards because they rewrite
            // stored rows.
            _DataAccess.Reset_SystemSetting_GraphSettings_2020November(_Schema, _dbVersion);
            ClearCache();
        }

        public void ConvertUASLite(string _SchemaName)
        {
            _DataAccess.ConvertUASLite(_SchemaName);
            ClearCache();
        }

        #endregion

        #region Defaults

        /// <summary>The keys a setting type has.</summary>
        private static IEnumerable<int> KeysOf(SysConfigTypes type)
        {
            // Enum.GetValues lists an alias as a separate entry, so Distinct is needed. For
            // example, DefaultSettings yields 11 twice, but key 11 is returned once.
            return Enum.GetValues(KeyEnum(type)).Cast<object>().Select(v => Convert.ToInt32(v)).Distinct();
        }

        /// <summary>
        /// Any type not listed falls to the default branch and uses GraphDomainDefaults.
        /// </summary>
        private static Type KeyEnum(SysConfigTypes type)
        {
            switch (type)
            {
                case SysConfigTypes.Default_Settings: return typeof(DefaultSettings);
                case SysConfigTypes.StaticTrending_Defaults: return typeof(StaticTrendingDefaults);
                case SysConfigTypes.StaticTrending_MainGraph: return typeof(StaticTrendingGraphSettings);
                case SysConfigTypes.StaticTrending_OverlayOne:
                case SysConfigTypes.StaticTrending_OverlayTwo:
                case SysConfigTypes.StaticTrending_OverlayThree: return typeof(StaticTrendingOverlaySettings);
                case SysConfigTypes.Export_Graph_Defaults: return typeof(ExportGraphDefaults);
                default: return typeof(GraphDomainDefaults);
            }
        }

        /// <summary>
        /// The palette for curve colours. DefaultValue indexes it cyclically.
        /// </summary>
        private static readonly string[] _LineColors = { "Blue", "Red", "Green", "DarkOrange", "Purple", "Brown", "DarkCyan", "Magenta", "Olive", "Navy", "Teal", "Maroon", "DarkGoldenrod", "SteelBlue", "Crimson", "SeaGreen", "Indigo", "Chocolate" };

        /// <summary>
        /// The value a setting has when nothing is stored (the values the graph settings screens
        /// start from).
        /// </summary>
        public static string DefaultValue(SysConfigTypes type, int key)
        {
            // Outside the two switched types, the key's enum name drives every rule below. An
            // unknown key gives an empty name and so an empty default.
            string name = Enum.GetName(KeyEnum(type), key) ?? string.Empty;
            switch (type)
            {
                case SysConfigTypes.Default_Settings:
                    switch ((DefaultSettings)key)
                    {
                        // Default_Settings keys not listed fall to "0". For example,
                        // TemperatureUnit and ProxyEnabled both default to "0".
                        case DefaultSettings.WindowFuntionType: return "HANNING";
                        case DefaultSettings.ReportPaperSize: return ((int)PaperSizes.A4).ToString();
                        case DefaultSettings.TDNumberOfPoints: return "10000";
                        // The numeric code of the latest version, so a new data folder is recorded
                        // at that version.
                        case DefaultSettings.DatabaseVersion: return BLShared.LatestVersion.GetHashCode().ToString();
                        case DefaultSettings.DatabaseDeviceType: return BLShared.DeviceType.SDT270_mk2.GetHashCode().ToString();
                        case DefaultSettings.TimeDomainPreview:
                        case DefaultSettings.FFTPreview: return false.ToString();
                        case DefaultSettings.ShowIntervalComplianceKPI: return true.ToString();
                        case DefaultSettings.DatabaseID:
                        case DefaultSettings.DatabaseIconID:
                        case DefaultSettings.DemoDataInitDate:
                        case DefaultSettings.ProxyAddress:
                        case DefaultSettings.ProxyPort:
                        case DefaultSettings.ProxyUserName:
                        case DefaultSettings.ProxyPassword:
                        case DefaultSettings.ProxyDomain:
                        case DefaultSettings.DatabaseRootID: return string.Empty;
                        default: return "0";
                    }
                case SysConfigTypes.Export_Graph_Defaults:
                    switch ((ExportGraphDefaults)key)
                    {
                        case ExportGraphDefaults.ExportType: return "Png";
                        case ExportGraphDefaults.ExportDestination: return "Clipboard";
                        case ExportGraphDefaults.ExportSizeDef: return "NoSizeOrPixel";
                        case ExportGraphDefaults.ExportWidth: return "1280";
                        case ExportGraphDefaults.ExportHeight: return "768";
                        case ExportGraphDefaults.ExportDpi: return "300";
                        case ExportGraphDefaults.ExportLargeFont: return "1";
                        default: return string.Empty;
                    }
            }
            // From here on the types without a switch (trending defaults, main graph, overlays and
            // domain graphs) are decided by name. The order of the tests matters because several
            // suffixes overlap.
            if (name == "MeasureLimit_All") return "All";
            // && binds tighter than ||. So this line covers every MeasureLimit_ key except All,
            // every MaxYValue key, and LabelBold, LabelItalic and LabelUnderline, but not
            // LabelFont.
            if (name.StartsWith("MeasureLimit_") || name.EndsWith("MaxYValue") || name.StartsWith("Label") && name != "LabelFont") return string.Empty;
            if (name == "LabelFont") return "Arial";
            if (name == "QuickStyle") return "LightInset";
            // The named colours are tested before the generic Color rule. For example,
            // AxisLineColor gets Black rather than a palette colour.
            if (name.EndsWith("BackGroundColor")) return "White";
            if (name.EndsWith("ForeGroundColor") || name == "AxisLineColor") return "Black";
            if (name == "EventColor") return "Orange";
            if (name == "Line1Color") return "DodgerBlue";
            if (name == "Line2Color") return "IndianRed";
            if (name.EndsWith("Color"))
            {
                // one colour per measured value; the overlays shift the palette so that their
                // curves differ from the main graph's
                int index = Enum.GetNames(KeyEnum(type)).Where(n => n.EndsWith("Color")).ToList().IndexOf(name);
                // The shift is 3 per overlay. OverlayOne gives (3 - 2) * 3 = 3, so its first
                // colour key, USRMSAxisLineColor, gets DarkOrange; OverlayTwo shifts by 6 to
                // DarkCyan, and OverlayThree by 9 to Navy.
                int shift = type >= SysConfigTypes.StaticTrending_OverlayOne && type <= SysConfigTypes.StaticTrending_OverlayThree ? (type - SysConfigTypes.StaticTrending_MainGraph) * 3 : 0;
                // The modulo wraps positions past the 18 palette entries back to the start.
                return _LineColors[(Math.Max(index, 0) + shift) % _LineColors.Length];
            }
            // Every Show key defaults to "1", so each curve, alarm and event display starts on.
            if (name.StartsWith("Show")) return "1";
            if (name.EndsWith("PointStyleSize")) return "1";
            // Tested before the general Style rule because point style names also end in Style.
            // For example, USRMSPointStyle gets Dot while USRMSLineStyle gets ThinSolid, and
            // XAxisThikness_PointType also gets Dot.
            if (name.EndsWith("PointStyle") || name.EndsWith("PointType") || name.EndsWith("Thikness")) return "Dot";
            if (name.EndsWith("Style")) return "ThinSolid";
            // A name matching no rule defaults to empty.
            return string.Empty;
        }

        #endregion

        #region Cache

        /// <summary>
        /// Returns the cached list of one type, reading it from the database once per schema. The
        /// check and the load both run under the lock, so concurrent first reads load only once.
        /// Callers get the cached list itself.
        /// </summary>
        private static List<SysConfig> Cached(SysConfigTypes type)
        {
            lock (_Lock)
            {
                string schema = DAShared.SessionSchema;
                // A change of session schema empties every type before the lookup, so one data
                // folder's list is never served for another.
                if (_CacheSchema != schema)
                {
                    _Cache.Clear();
                    _CacheSchema = schema;
                }
                List<SysConfig> list;
                if (!_Cache.TryGetValue(type, out list))
                {
                    list = new SysConfigDataAccess().GetSystemSettings((int)type);
                    _Cache[type] = list;
                }
                return list;
            }
        }

        /// <summary>
        /// Forces a fresh read of one type and always returns true. The removal and the reload take
        /// the lock separately.
        /// </summary>
        private static bool Reload(SysConfigTypes type)
        {
            lock (_Lock)
            {
                _Cache.Remove(type);
            }
            Cached(type);
            return true;
        }

        /// <summary>
        /// The stored value of key in Settings (a list of one type); the default when it is not there.
        /// </summary>
        private static string Find(List<SysConfig> Settings, SysConfigTypes type, int key)
        {
            // Matches on the key only, so Settings must hold a single type. A null list counts as
            // empty.
            SysConfig found = Settings == null ? null : Settings.FirstOrDefault(s => s.SysConfigSettingID == key);
            if (found != null)
            {
                // A stored null value reads as empty, not as the default.
                return found.ConfigValue ?? string.Empty;
            }
            // For the default, the type of the list's first row wins over the caller's type. For
            // example, an OverlayTwo list read through RetrieveGraphOverlaySetting, which passes
            // OverlayOne, still gets OverlayTwo's shifted colours.
            SysConfigTypes listType = type;
            if (Settings != null && Settings.Count > 0 && Settings[0].SysConfigTypeID.HasValue)
            {
                listType = (SysConfigTypes)Settings[0].SysConfigTypeID.Value;
            }
            return DefaultValue(listType, key);
        }

        public void ClearCache()
        {
            lock (_Lock)
            {
                _Cache.Clear();
                _LastSchemaSettings = null;
            }
            // Also tells the data access layer to clear its own cache.
            _DataAccess.ClearCache();
        }

        /// <summary>
        /// Each Reload method refreshes one type in the static cache and returns true.
        /// </summary>
        public bool ReloadDefaultSettings() { return Reload(SysConfigTypes.Default_Settings); }
        public bool ReloadStaticTrendingDefaultSettings() { return Reload(SysConfigTypes.StaticTrending_Defaults); }
        public bool ReloadStaticTrendingGraphSettings() { return Reload(SysConfigTypes.StaticTrending_MainGraph); }
        public bool ReloadTimeDomainDefaultSettings() { return Reload(SysConfigTypes.TimeDomain_Graph_Defaults); }
        public bool ReloadFrequencyDomainDefaultSettings() { return Reload(SysConfigTypes.FrequencyDomain_Graph_Defaults); }
        public bool ReloadInitialBaseLineDefaultSettings() { return Reload(SysConfigTypes.LubeInitial_BaseLine_Defaults); }
        public bool ReloadExportImageDefaultSettings() { return Reload(SysConfigTypes.Export_Graph_Defaults); }
        /// <summary>
        /// The overlay type is supplied by the caller, since the three overlays have separate
        /// cached lists.
        /// </summary>
        public bool ReloadStaticTrendingOverlaySettings(SysConfigTypes OverlayType) { return Reload(OverlayType); }

        #endregion

        #region Retrieve

        /// <summary>All stored settings of one type, read from the database.</summary>
        public List<SysConfig> RetrieveSettings(SysConfigTypes SysConfigType)
        {
            // Bypasses the cache and returns a fresh list, which callers can edit or pass to the
            // list overloads below.
            return _DataAccess.GetSystemSettings((int)SysConfigType);
        }

        public string RetrieveDefaultSetting(DefaultSettings Setting)
        {
            return Find(Cached(SysConfigTypes.Default_Settings), SysConfigTypes.Default_Settings, (int)Setting);
        }

        public string RetrieveStaticTrendingDefaultSetting(StaticTrendingDefaults Setting)
        {
            return Find(Cached(SysConfigTypes.StaticTrending_Defaults), SysConfigTypes.StaticTrending_Defaults, (int)Setting);
        }

        /// <summary>
        /// The overloads that take a list read only that list and never touch the cache.
        /// </summary>
        public string RetrieveStaticTrendingDefaultSetting(List<SysConfig> Settings, StaticTrendingDefaults Setting)
        {
            return Find(Settings, SysConfigTypes.StaticTrending_Defaults, (int)Setting);
        }

        public string RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings Setting)
        {
            return Find(Cached(SysConfigTypes.StaticTrending_MainGraph), SysConfigTypes.StaticTrending_MainGraph, (int)Setting);
        }

        public string RetrieveStaticTrendingGraphSetting(List<SysConfig> Settings, StaticTrendingGraphSettings Setting)
        {
            return Find(Settings, SysConfigTypes.StaticTrending_MainGraph, (int)Setting);
        }

        public string RetrieveGraphOverlaySetting(List<SysConfig> Settings, StaticTrendingOverlaySettings Setting)
        {
            // OverlayOne is used only when the list is empty; otherwise Find takes the type from
            // the list.
            return Find(Settings, SysConfigTypes.StaticTrending_OverlayOne, (int)Setting);
        }

        public string RetrieveGraphOverlaySetting(SysConfigTypes OverlayConfigType, StaticTrendingOverlaySettings Setting)
        {
            return Find(Cached(OverlayConfigType), OverlayConfigType, (int)Setting);
        }

        public string RetrieveTimeDomainDefaultSetting(GraphDomainDefaults Setting)
        {
            return Find(Cached(SysConfigTypes.TimeDomain_Graph_Defaults), SysConfigTypes.TimeDomain_Graph_Defaults, (int)Setting);
        }

        public string RetrieveTimeDomainDefaultSetting(List<SysConfig> Settings, GraphDomainDefaults Setting)
        {
            return Find(Settings, SysConfigTypes.TimeDomain_Graph_Defaults, (int)Setting);
        }

        public string RetrieveFrequencyDomainDefaultSetting(GraphDomainDefaults Setting)
        {
            return Find(Cached(SysConfigTypes.FrequencyDomain_Graph_Defaults), SysConfigTypes.FrequencyDomain_Graph_Defaults, (int)Setting);
        }

        public string RetrieveFrequencyDomainDefaultSetting(List<SysConfig> Settings, GraphDomainDefaults Setting)
        {
            return Find(Settings, SysConfigTypes.FrequencyDomain_Graph_Defaults, (int)Setting);
        }

        public string RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults Setting)
        {
            return Find(Cached(SysConfigTypes.LubeInitial_BaseLine_Defaults), SysConfigTypes.LubeInitial_BaseLine_Defaults, (int)Setting);
        }

        public string RetrieveInitialBaseLineDefaultSetting(List<SysConfig> Settings, GraphDomainDefaults Setting)
        {
            return Find(Settings, SysConfigTypes.LubeInitial_BaseLine_Defaults, (int)Setting);
        }

        public string RetrieveExportImageDefaultSetting(ExportGraphDefaults Setting)
        {
            return Find(Cached(SysConfigTypes.Export_Graph_Defaults), SysConfigTypes.Export_Graph_Defaults, (int)Setting);
        }

        /// <summary>The FFT window function (a win_code of tbl_mast_funwindows, e.g. HANNING).</summary>
        public static string RetrieveFFTWindowType()
        {
            // A static shortcut through a new instance. The cache is static, so it reads the same
            // cached defaults.
            return new SysConfigBusinessLogic().RetrieveDefaultSetting(DefaultSettings.WindowFuntionType);
        }

        public bool GetTimeDomainPreview()
        {
            bool value;
            // A value that does not parse as a bool, such as "0", gives false, and the stored
            // default False also gives false.
            return Boolean.TryParse(RetrieveDefaultSetting(DefaultSettings.TimeDomainPreview), out value) && value;
        }

        public bool GetShowIntervalComplianceShowKPI()
        {
            bool value;
            // The opposite fallback: an unparsable value such as "0" gives true, so the KPI shows
            // unless the stored text parses as False.
            return !Boolean.TryParse(RetrieveDefaultSetting(DefaultSettings.ShowIntervalComplianceKPI), out value) || value;
        }

        public BLShared.DeviceType GetDatabaseDeviceType()
        {
            // Asks the data access layer for the session schema's device type instead of reading
            // the cached setting.
            return _DataAccess.GetSchemaDeviceType(DAShared.SessionSchema);
        }

        public BLShared.DeviceType GetDataFolderDeviceType(string SchemaName)
        {
            // A null or empty name means the session schema.
            return _DataAccess.GetSchemaDeviceType(String.IsNullOrEmpty(SchemaName) ? DAShared.SessionSchema : SchemaName);
        }

        /// <summary>
        /// Loads the graph settings of another data folder, for RetrieveLastDefaultSettingSchema.
        /// </summary>
        public void LoadSchemaGraphDefaultSettings(string SchemaName)
        {
            // Built completely outside the lock and then swapped in, so a reader sees either the
            // old map or the new one.
            Dictionary<KeyValuePair<int, int>, string> values = new Dictionary<KeyValuePair<int, int>, string>();
            foreach (SysConfigTypes type in Enum.GetValues(typeof(SysConfigTypes)))
            {
                foreach (SysConfig setting in _DataAccess.GetSystemSettings((int)type, SchemaName))
                {
                    // Keyed by the (type, key) pair. A later row with the same pair overwrites an
                    // earlier one.
                    values[new KeyValuePair<int, int>((int)type, setting.SysConfigSettingID.Value)] = setting.ConfigValue;
                }
            }
            lock (_Lock) { _LastSchemaSettings = values; }
        }

        /// <summary>
        /// A setting of the data folder last loaded by LoadSchemaGraphDefaultSettings (the session
        /// schema when none was loaded); empty when it is not stored there.
        /// </summary>
        public static string RetrieveLastDefaultSettingSchema(int ConfigType, int ConfigKey)
        {
            Dictionary<KeyValuePair<int, int>, string> values;
            lock (_Lock) { values = _LastSchemaSettings; }
            // Loaded lazily with a null schema name when nothing was loaded yet, or when a write
            // or a cache clear reset the map.
            if (values == null)
            {
                new SysConfigBusinessLogic().LoadSchemaGraphDefaultSettings(null);
                lock (_Lock) { values = _LastSchemaSettings; }
            }
            string value;
            // Unlike Find, a missing setting gives an empty string rather than DefaultValue.
            return values.TryGetValue(new KeyValuePair<int, int>(ConfigType, ConfigKey), out value) ? value : string.Empty;
        }

        /// <summary>
        /// The proxy for internet requests, as the proxy tab of frmDefaultSettings stores it with the
        /// default settings.
        /// </summary>
        public ProxySetting ProxySetting
        {
            get
            {
                ProxySetting proxy = new ProxySetting();
                // Each flag is on only when the stored text is exactly "1", so the default "0"
                // leaves the proxy off.
                proxy.ProxySettingsEnabled = RetrieveDefaultSetting(DefaultSettings.ProxyEnabled) == "1";
                proxy.Address = RetrieveDefaultSetting(DefaultSettings.ProxyAddress);
                proxy.Port = RetrieveDefaultSetting(DefaultSettings.ProxyPort);
                proxy.AuthenticationEnabled = RetrieveDefaultSetting(DefaultSettings.ProxyAuthentication) == "1";
                proxy.UserName = RetrieveDefaultSetting(DefaultSettings.ProxyUserName);
                proxy.Password = RetrieveDefaultSetting(DefaultSettings.ProxyPassword);
                proxy.Domain = RetrieveDefaultSetting(DefaultSettings.ProxyDomain);
                return proxy;
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Stores the settings: existing ones are updated, missing ones inserted.
        /// </summary>
        public bool UpdateSystemSettings(List<SysConfig> SysConfigList)
        {
            // Missing rows are inserted first, so the update that follows finds a row for every
            // setting. Inserted rows already carry the value, and the update writes it again.
            InsertMissing(SysConfigList);
            bool done = _DataAccess.UpdateSystemSettings(SysConfigList);
            // Only the types present in the list are dropped, together with the other-schema map.
            ForgetCached(SysConfigList);
            return done;
        }

        public bool UpdateSystemSetting(SysConfig CurrentConfig)
        {
            // Goes through the list path, so a missing row is inserted before the update.
            return UpdateSystemSettings(new List<SysConfig>() { CurrentConfig });
        }

        /// <summary>
        /// Stores one setting inside the caller's transaction (the setting's row must exist).
        /// </summary>
        public bool UpdateSystemSetting(SysConfig CurrentConfig, IDbTransaction Trans)
        {
            // No missing-row insert here, unlike the overloads without a transaction.
            bool done = _DataAccess.UpdateSystemSetting(CurrentConfig, Trans);
            ForgetCached(new List<SysConfig>() { CurrentConfig });
            return done;
        }

        /// <summary>
        /// Sets one overlay setting in the given list and stores it.
        /// </summary>
        public bool UpdateStaticTrendingOverlayGraphSetting(List<SysConfig> OverlaySettings, StaticTrendingOverlaySettings Setting, string Value)
        {
            // Matched by key only, so OverlaySettings should hold a single overlay type.
            SysConfig setting = OverlaySettings.FirstOrDefault(s => s.SysConfigSettingID == (int)Setting);
            if (setting == null)
            {
                // A new setting takes the type of the list's first row, or OverlayOne for an empty
                // list. It is appended, so the caller's list reflects the new value.
                int type = OverlaySettings.Count > 0 && OverlaySettings[0].SysConfigTypeID.HasValue
                    ? OverlaySettings[0].SysConfigTypeID.Value : (int)SysConfigTypes.StaticTrending_OverlayOne;
                setting = new SysConfig((SysConfigTypes)type, Setting, Value);
                OverlaySettings.Add(setting);
            }
            setting.ConfigValue = Value;
            return UpdateSystemSetting(setting);
        }

        private void InsertMissing(List<SysConfig> SysConfigList)
        {
            // Reads every stored row of every type, because config ids are unique across types.
            List<SysConfig> stored = _DataAccess.GetAllSystemSettings();
            // The next id continues after the highest stored one. For example, stored ids up to 40
            // with two missing settings give 41 and 42; an empty table starts at 1.
            int nextID = stored.Count == 0 ? 1 : stored.Max(s => s.SysConfigID.Value) + 1;
            List<SysConfig> missing = new List<SysConfig>();
            foreach (SysConfig setting in SysConfigList)
            {
                // The second check stops a setting listed twice in SysConfigList from being
                // inserted twice.
                if (!stored.Any(s => s.SysConfigTypeID == setting.SysConfigTypeID && s.SysConfigSettingID == setting.SysConfigSettingID)
                    && !missing.Any(s => s.SysConfigTypeID == setting.SysConfigTypeID && s.SysConfigSettingID == setting.SysConfigSettingID))
                {
                    missing.Add(new SysConfig(nextID++, setting.SysConfigTypeID.Value, setting.SysConfigSettingID.Value, setting.ConfigValue));
                }
            }
            if (missing.Count > 0)
            {
                _DataAccess.SaveSystemSettings(missing);
            }
        }

        private static void ForgetCached(List<SysConfig> SysConfigList)
        {
            lock (_Lock)
            {
                foreach (SysConfig setting in SysConfigList)
                {
                    // Settings without a type are skipped, and their cached lists remain.
                    if (setting.SysConfigTypeID.HasValue)
                    {
                        _Cache.Remove((SysConfigTypes)setting.SysConfigTypeID.Value);
                    }
                }
                _LastSchemaSettings = null;
            }
        }

        #endregion

        #region Schemas (data folders)

        /// <summary>
        /// Schema names kept out of the data folder list.
        /// </summary>
        private static readonly List<string> _SystemSchemas = new List<string>() { "public", "information_schema", "pg_catalog", "pg_toast" };

        /// <summary>The data folders (schemas) of the database.</summary>
        public List<Schema> RetrieveSchemaList()
        {
            // Besides the named system schemas, any name starting with pg_ is also removed.
            return _DataAccess.SchemaList(_SystemSchemas).Where(s => !s.SchemaCode.StartsWith("pg_")).ToList();
        }

        public bool SetSessionSchema(string SchemaName)
        {
            // the opened data folder (DAShared.SessionSchema), as frmNodeList and MainForm read it back
            DAShared.ConnectionSettings.Schema = SchemaName;
            // The connection schema is set first, then the data access call runs. The caches are
            // cleared afterwards so values of the previous data folder are not reused.
            bool done = _DataAccess.SetSessionSchema(SchemaName);
            ClearCache();
            return done;
        }

        public bool IsSchemaNameExists(string SchemaName)
        {
            return _DataAccess.IsSchemaNameExists(SchemaName);
        }

        /// <summary>True when the schema exists and holds a configuration.</summary>
        public bool IsSchemaValid(string SchemaName)
        {
            // The name check comes first, and the configuration check runs only for an existing
            // schema.
            return _DataAccess.IsSchemaNameExists(SchemaName) && _DataAccess.IsConfigurationObjectExists(SchemaName);
        }

        public bool ExistUASLiteSchema()
        {
            return _DataAccess.ExistUASLiteSchema();
        }

        public bool DropSchemaCascade(string SchemaName)
        {
            bool done = _DataAccess.DropSchemaCascade(SchemaName);
            // Every cache is cleared after a drop.
            ClearCache();
            return done;
        }

        /// <summary>Drops the schema whatever it holds (a data folder that failed to be created).</summary>
        public void ForceDropSchemaCascade(string SchemaName)
        {
            // Null or empty names are skipped without an error.
            if (!String.IsNullOrEmpty(SchemaName))
            {
                DropSchemaCascade(SchemaName);
            }
        }

        public void ForceDropSchemaCascade(List<string> SchemaNames)
        {
            // Iterates a copy made by ToList rather than the caller's list.
            foreach (string schema in SchemaNames.ToList())
            {
                ForceDropSchemaCascade(schema);
            }
        }

        /// <summary>Size of the whole database in bytes.</summary>
        public static Task<long> DatabaseSize()
        {
            // Runs on the thread pool and returns the server's size of the current database in
            // bytes, converted to long.
            return Task.Run(() => Convert.ToInt64(Scalar("SELECT pg_database_size(current_database());", null)));
        }

        /// <summary>Size of the tables of a data folder, as text (e.g. "12 MB").</summary>
        public static Task<string> SchemaEstimatedSize(string SchemaName)
        {
            // Sums every ordinary table (relkind 'r') of the schema, including its indexes and
            // TOAST data. COALESCE turns a schema without tables into 0 before the size is
            // formatted as text.
            return Task.Run(() => Convert.ToString(Scalar(
                "SELECT pg_size_pretty(COALESCE(SUM(pg_total_relation_size(c.oid)), 0)::bigint) FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE n.nspname = @schema AND c.relkind = 'r';",
                SchemaName)));
        }

        private static object Scalar(string Sql, string SchemaName)
        {
            // Each call opens and disposes its own connection, built for the session schema, so it
            // shares no connection with other callers.
            using (Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(DAShared.ConnectionSettings.BuildConnectionString(DAShared.SessionSchema)))
            using (Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand(Sql, conn))
            {
                // Only the schema size query has a @schema placeholder. DatabaseSize passes null,
                // so no parameter is added.
                if (SchemaName != null)
                {
                    cmd.Parameters.AddWithValue("schema", SchemaName);
                }
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        #endregion
    }
}
