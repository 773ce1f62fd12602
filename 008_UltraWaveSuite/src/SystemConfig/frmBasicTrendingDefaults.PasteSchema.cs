/*
 * Applies a stored graph-settings schema to the trending defaults form. It first asks
 * _ConfigManager to load the named schema. It then fetches each setting through
 * SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema, keyed by a config-type number and a
 * setting number, and writes the result into a form control or into one entry of the per-series
 * setting collections. Colors are rebuilt from names, flags from integer text, and sizes and Y
 * limits from numeric text. The steps run top to bottom with no try/catch, so a value that fails
 * to convert stops the method with only the earlier targets changed.
 */
using Infragistics.Win.UltraWinEditors;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace UltraWave_Suite.SystemConfig
{
    public partial class frmBasicTrendingDefaults : Form
    {

        /// <summary>
        /// Takes the schema identifier and uses it only once, in the load call at the top. Every
        /// later lookup is keyed by a config-type number and a setting number, never by the schema.
        /// Targets are filled in a fixed order: static trending defaults; then time domain,
        /// frequency domain and lube initial/baseline graph defaults; then export options and main
        /// graph axis options; then each series' Show, LineColor and MaxY entries; and finally the
        /// alarm and event toggles. Nothing is returned; the effect is the changed controls and
        /// series entries.
        /// </summary>
        private void PasteSchemaSettings(string _Schema)
        {
            // Runs before any lookup, so every RetrieveLastDefaultSettingSchema call below happens
            // after the schema has been handed to the config manager. Moving this line lower would
            // let the lookups above it run first.
            _ConfigManager.LoadSchemaGraphDefaultSettings(_Schema);
            // One scratch string is shared by every step. Each step overwrites it with its own
            // lookup result before testing it, so no step ever tests the previous step's value.
            string ConfigValue = string.Empty;

            // Both arguments are enum members turned into integers through GetHashCode. For an
            // enum backed by Int32 this is the member's numeric value, so a member with value 3 is
            // passed as 3. The first number picks the config type, here the static trending
            // defaults, and the second picks the setting within it.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults.GetHashCode(), SysConfigBusinessLogic.StaticTrendingDefaults.EventColor.GetHashCode());
            // Color.FromName looks up known color names without regard to case, so "red" and "Red"
            // both give Color.Red. A name that is not a known color does not throw; it yields a
            // Color carrying that name with all ARGB components zero. An empty result skips the
            // assignment, so the picker keeps what it showed before.
            if (ConfigValue != string.Empty) { ucpEventColor.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults.GetHashCode(), SysConfigBusinessLogic.StaticTrendingDefaults.GraphBackGroundColor.GetHashCode());
            // Graph background follows the same rule: an empty value keeps the current picker
            // color, any other text becomes a color by name.
            if (ConfigValue != string.Empty) { ucpGraphBackground.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults.GetHashCode(), SysConfigBusinessLogic.StaticTrendingDefaults.GraphForeGroundColor.GetHashCode());
            // Graph foreground is read under its own key, so a schema that stores only the
            // background changes only the background picker.
            if (ConfigValue != string.Empty) { ucpGraphForeground.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults.GetHashCode(), SysConfigBusinessLogic.StaticTrendingDefaults.DeskBackGroundColor.GetHashCode());
            // The desk colors use separate setting keys from the graph colors. A schema can hold a
            // desk color without a graph color, and only the stored one changes.
            if (ConfigValue != string.Empty) { ucpDeskBackground.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults.GetHashCode(), SysConfigBusinessLogic.StaticTrendingDefaults.DeskForeGroundColor.GetHashCode());
            // Desk foreground closes the color group for the static trending defaults; the label
            // font and style settings follow.
            if (ConfigValue != string.Empty) { ucpDeskForeground.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }

            // Font, bold, italic and underline are stored as separate settings. Each label style
            // is applied on its own, and a missing one leaves its control unchanged.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults.GetHashCode(), SysConfigBusinessLogic.StaticTrendingDefaults.LabelFont.GetHashCode());
            // Only the combo box text is set. The stored string is used as the font name as it
            // stands, with no check here that such a font exists.
            if (ConfigValue != string.Empty) { cbStaticTrendLabelFont.Text = ConfigValue; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults.GetHashCode(), SysConfigBusinessLogic.StaticTrendingDefaults.LabelBold.GetHashCode());
            // Flags are stored as integer text: Convert.ToInt32 turns "1" into 1, and
            // Convert.ToBoolean maps any nonzero number to true. So "1" or "2" check the box and
            // "0" clears it. Text that is not an integer, such as "True", makes Convert.ToInt32
            // throw a FormatException and ends the method here with the later settings unapplied.
            if (ConfigValue != string.Empty) { chkStaticTrendLabelBold.Checked = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults.GetHashCode(), SysConfigBusinessLogic.StaticTrendingDefaults.LabelItalic.GetHashCode());
            // Italic uses the same integer-to-flag rule as bold. "0" actively unchecks the box;
            // only an empty value leaves it untouched.
            if (ConfigValue != string.Empty) { chkStaticTrendLabelItalic.Checked = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults.GetHashCode(), SysConfigBusinessLogic.StaticTrendingDefaults.LabelUnderline.GetHashCode());
            // Underline is the last static trending label flag. After it the config type switches,
            // so the keys below belong to other groups even where setting names repeat.
            if (ConfigValue != string.Empty) { chkStaticTrendLabelUnderline.Checked = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }

            // The time domain block switches the config type to TimeDomain_Graph_Defaults and
            // takes its setting keys from GraphDomainDefaults. The frequency domain and lube
            // initial/baseline blocks reuse the same GraphDomainDefaults keys. In these calls, the
            // config-type number is the only thing that separates the three blocks' values.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.Line1Color.GetHashCode());
            // Line1Color sets the time domain curve picker. Line2Color is not read for this block,
            // only for the lube initial/baseline block.
            if (ConfigValue != string.Empty) { ucpTimeDomainCurveColor.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor.GetHashCode());
            // Graph background for the time domain, applied only when the schema returns a
            // non-empty color name.
            if (ConfigValue != string.Empty) { ucpTimeDomainGraphBackground.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor.GetHashCode());
            // Graph foreground for the time domain, under its own key, so it can change
            // independently of the background.
            if (ConfigValue != string.Empty) { ucpTimeDomainGraphForeground.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor.GetHashCode());
            // Desk colors for the time domain. Under the same by-name rule, an unknown name yields
            // a zero-ARGB color rather than an error.
            if (ConfigValue != string.Empty) { ucpTimeDomainDeskBackground.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor.GetHashCode());
            if (ConfigValue != string.Empty) { ucpTimeDomainDeskForeground.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }

            // Label style for the time domain graph, read with keys named like the static trending
            // label settings but from the GraphDomainDefaults enum and this block's config type.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.LabelFont.GetHashCode());
            // Font name applied as plain text; an empty result keeps the previous font text in
            // place.
            if (ConfigValue != string.Empty) { cbTimeDomainLabelFont.Text = ConfigValue; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.LabelBold.GetHashCode());
            // The bold, italic and underline flags below need integer text: nonzero checks the
            // box, zero clears it, empty leaves it.
            if (ConfigValue != string.Empty) { chkTimeDomainLabelBold.Checked = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic.GetHashCode());
            if (ConfigValue != string.Empty) { chkTimeDomainLabelItalic.Checked = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline.GetHashCode());
            if (ConfigValue != string.Empty) { chkTimeDomainLabelUnderline.Checked = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }

            // Frequency domain block: the same keys and target layout as the time domain block,
            // with only the config type and the target controls differing. The two blocks are
            // independent, so a value stored for one never reaches the other's controls.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.Line1Color.GetHashCode());
            // Line1Color becomes the frequency domain curve color; as in the time domain block,
            // Line2Color is not looked up.
            if (ConfigValue != string.Empty) { ucpFreqDomainCurveColor.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor.GetHashCode());
            // Frequency domain graph background, kept as is when the lookup returns empty.
            if (ConfigValue != string.Empty) { ucpFreqDomainGraphBackground.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor.GetHashCode());
            if (ConfigValue != string.Empty) { ucpFreqDomainGraphForeground.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor.GetHashCode());
            // Frequency domain desk colors, under the same name-to-color rule as the other blocks.
            if (ConfigValue != string.Empty) { ucpFreqDomainDeskBackground.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor.GetHashCode());
            if (ConfigValue != string.Empty) { ucpFreqDomainDeskForeground.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }

            // Frequency domain label settings. As elsewhere, an empty font name keeps the current
            // text, and the three flags below need integer text.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.LabelFont.GetHashCode());
            if (ConfigValue != string.Empty) { cbFreqDomainLabelFont.Text = ConfigValue; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.LabelBold.GetHashCode());
            // Bold for the frequency domain label; "1" checks, "0" clears.
            if (ConfigValue != string.Empty) { chkFreqDomainLabelBold.Checked = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic.GetHashCode());
            if (ConfigValue != string.Empty) { chkFreqDomainLabelItalic.Checked = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline.GetHashCode());
            if (ConfigValue != string.Empty) { chkFreqDomainLabelUnderline.Checked = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }

            // Lube initial/baseline block: the only block here that reads both Line1Color and
            // Line2Color. They feed the initial line picker and the baseline picker respectively,
            // before the usual graph and desk colors.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.Line1Color.GetHashCode());
            if (ConfigValue != string.Empty) { ucpInitialLineColor.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.Line2Color.GetHashCode());
            // Line2Color maps to the baseline picker. Within GraphDomainDefaults, this block is
            // the only place this key is looked up.
            if (ConfigValue != string.Empty) { ucpBaseLineColor.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor.GetHashCode());
            // Graph colors for the initial/baseline graph, each kept as is when the stored name is
            // empty.
            if (ConfigValue != string.Empty) { ucpInitialBaseLineGraphBackground.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor.GetHashCode());
            if (ConfigValue != string.Empty) { ucpInitialBaseLineGraphForeground.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor.GetHashCode());
            // Desk colors for the initial/baseline graph, read after the graph colors under
            // separate keys.
            if (ConfigValue != string.Empty) { ucpInitialBaseLineDeskBackground.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor.GetHashCode());
            if (ConfigValue != string.Empty) { ucpInitialBaseLineDeskForeground.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }

            // Label settings for the initial/baseline graph, last of the per-graph label groups;
            // the same empty and integer-text rules apply.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.LabelFont.GetHashCode());
            if (ConfigValue != string.Empty) { cbInitialBaseLineLabelFont.Text = ConfigValue; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.LabelBold.GetHashCode());
            // Bold for the initial/baseline label, converted from integer text like every other
            // flag.
            if (ConfigValue != string.Empty) { chkInitialBaseLineLabelBold.Checked = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic.GetHashCode());
            if (ConfigValue != string.Empty) { chkInitialBaseLineLabelItalic.Checked = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline.GetHashCode());
            if (ConfigValue != string.Empty) { chkInitialBaseLineLabelUnderline.Checked = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }

            // Export settings. The image type, destination and size unit are passed to helper
            // setters with no empty check, so each helper receives whatever the lookup returned,
            // empty or not, and decides how to apply it.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.ExportGraphDefaults.ExportType.GetHashCode());
            SetSelectedExportImageType(ConfigValue); 
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.ExportGraphDefaults.ExportDestination.GetHashCode());
            // The destination lookup comes after the image type, and each value goes to its own
            // helper.
            SetSelectedExportImageDest(ConfigValue);
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.ExportGraphDefaults.ExportSizeDef.GetHashCode());
            SetSelectedExportImageUnit(ConfigValue);
            // The file path is assigned directly with no empty check. Unlike the color, font and
            // flag fields, an empty lookup result clears the path box instead of keeping its
            // previous text.
            ExportImageFilePath.Text = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.ExportGraphDefaults.ExportFileDef.GetHashCode());

            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.ExportGraphDefaults.ExportWidth.GetHashCode());
            if (ConfigValue != string.Empty) { unExportImageWidth.Value = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.ExportGraphDefaults.ExportHeight.GetHashCode());
            // Height follows the same numeric rule as width and is applied independently of it.
            if (ConfigValue != string.Empty) { unExportImageHeight.Value = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.ExportGraphDefaults.ExportDpi.GetHashCode());
            // The DPI is parsed with Convert.ToInt32 rather than as a double, so it must be
            // whole-number text. "300" gives 300, while "300.5" throws a FormatException and stops
            // the method before the remaining settings.
            if (ConfigValue != string.Empty) { unExportImageDPI.Value = Convert.ToInt32(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.ExportGraphDefaults.ExportLargeFont.GetHashCode());
            // Large-font flag for exports, stored as integer text like the other check boxes.
            if (ConfigValue != string.Empty) { ucExportImageLargeFont.Checked = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }

            // Main static trending graph settings start here, under the StaticTrending_MainGraph
            // config type and the StaticTrendingGraphSettings keys. This first one sets the axis
            // line color picker.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.AxisLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { ucpXLineColor.Value = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.XAxisShowGridLines.GetHashCode());
            // As the assignments stand, the X-axis grid lines setting drives ucXMajorGrid and the
            // Y-axis grid lines setting drives ucXMinorGrid. Changing either mapping changes which
            // box each stored flag reaches.
            if (ConfigValue != string.Empty) { ucXMajorGrid.Checked = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.YAxisShowGridLines.GetHashCode());
            if (ConfigValue != string.Empty) { ucXMinorGrid.Checked = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }

            // From here each plotted series gets three settings: Show from integer text, LineColor
            // from a color name, and a Y-axis maximum. These values go into series collection
            // entries, not controls. Indexes used: _USSettings 0 to 3, _LubeSenseSettings 0 to 4,
            // _AcceleroSettings 0 to 3, _HumiditySettings 0 and 1, and entry 0 of
            // _TemperatureSettings, _RPMSettings and _MFLSettings. Each collection must hold at
            // least that many entries when this runs.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowUSRMS.GetHashCode());
            // Entry 0 of _USSettings takes the RMS keys. The index is what ties a key to its
            // series, so reordering the collection would route these values to another series.
            if (ConfigValue != string.Empty) { _USSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSLineColor.GetHashCode());
            // Line color for the same entry, rebuilt by name; an unknown name gives a zero-ARGB
            // color.
            if (ConfigValue != string.Empty) { _USSettings[0].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSMaxYValue.GetHashCode());
            // A stored maximum both sets the value and turns MaxY on: "50" gives MaxY = true and
            // MaxYValue = 50.0. An empty result leaves both untouched, so a MaxY that is already
            // on stays on with its old value; nothing here turns it off.
            if (ConfigValue != string.Empty) { _USSettings[0].MaxY = true; _USSettings[0].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            // Entry 1 of _USSettings takes the max RMS keys, with the same Show, color and maximum
            // rules.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowUSMaxRMS.GetHashCode());
            if (ConfigValue != string.Empty) { _USSettings[1].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { _USSettings[1].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSMaxYValue.GetHashCode());
            // Same maximum rule for entry 1: a non-empty value sets MaxY to true before storing
            // the number.
            if (ConfigValue != string.Empty) { _USSettings[1].MaxY = true; _USSettings[1].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            // Entry 2 takes the real peak keys.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowUSRealPeak.GetHashCode());
            if (ConfigValue != string.Empty) { _USSettings[2].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { _USSettings[2].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakMaxYValue.GetHashCode());
            if (ConfigValue != string.Empty) { _USSettings[2].MaxY = true; _USSettings[2].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            // Entry 3 takes the crest factor keys; its maximum key is spelled USCrestFacMaxYValue.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowUSCrestFact.GetHashCode());
            if (ConfigValue != string.Empty) { _USSettings[3].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { _USSettings[3].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFacMaxYValue.GetHashCode());
            // As for the other entries, a non-empty maximum sets MaxY to true before the parsed
            // value is stored.
            if (ConfigValue != string.Empty) { _USSettings[3].MaxY = true; _USSettings[3].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            // _LubeSenseSettings repeats the US layout at indexes 0 to 3 (RMS, max RMS, real peak,
            // crest factor) and adds a fifth entry at index 4.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowLubeSenseRMS.GetHashCode());
            if (ConfigValue != string.Empty) { _LubeSenseSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { _LubeSenseSettings[0].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSMaxYValue.GetHashCode());
            if (ConfigValue != string.Empty) { _LubeSenseSettings[0].MaxY = true; _LubeSenseSettings[0].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowLubeSenseMaxRMS.GetHashCode());
            if (ConfigValue != string.Empty) { _LubeSenseSettings[1].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { _LubeSenseSettings[1].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSMaxYValue.GetHashCode());
            // The max RMS maximum for lube sense; "120" would give MaxY = true and MaxYValue =
            // 120.0.
            if (ConfigValue != string.Empty) { _LubeSenseSettings[1].MaxY = true; _LubeSenseSettings[1].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowLubeSenseRealPeak.GetHashCode());
            if (ConfigValue != string.Empty) { _LubeSenseSettings[2].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { _LubeSenseSettings[2].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakMaxYValue.GetHashCode());
            if (ConfigValue != string.Empty) { _LubeSenseSettings[2].MaxY = true; _LubeSenseSettings[2].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowLubeSenseCrestFact.GetHashCode());
            if (ConfigValue != string.Empty) { _LubeSenseSettings[3].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { _LubeSenseSettings[3].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFacMaxYValue.GetHashCode());
            if (ConfigValue != string.Empty) { _LubeSenseSettings[3].MaxY = true; _LubeSenseSettings[3].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            // Index 4 holds the grease quantity series, the one lube sense entry with no US
            // counterpart, so _LubeSenseSettings needs five entries.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowLubeSenseGreaseQty.GetHashCode());
            if (ConfigValue != string.Empty) { _LubeSenseSettings[4].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { _LubeSenseSettings[4].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyMaxYValue.GetHashCode());
            if (ConfigValue != string.Empty) { _LubeSenseSettings[4].MaxY = true; _LubeSenseSettings[4].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            // _AcceleroSettings uses indexes 0 to 3 for acceleration RMS, peak, crest factor and
            // velocity RMS. This order differs from the US and lube sense layout, and no max RMS
            // key is read for it.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowVibAccRMS.GetHashCode());
            if (ConfigValue != string.Empty) { _AcceleroSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { _AcceleroSettings[0].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSMaxYValue.GetHashCode());
            if (ConfigValue != string.Empty) { _AcceleroSettings[0].MaxY = true; _AcceleroSettings[0].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            // Entry 1 takes the peak keys, whose names carry no RMS or real prefix.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowVibPeak.GetHashCode());
            if (ConfigValue != string.Empty) { _AcceleroSettings[1].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { _AcceleroSettings[1].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakMaxYValue.GetHashCode());
            // Same maximum rule for the accelerometer peak entry; empty leaves MaxY and MaxYValue
            // as they were.
            if (ConfigValue != string.Empty) { _AcceleroSettings[1].MaxY = true; _AcceleroSettings[1].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowVibCrestFact.GetHashCode());
            if (ConfigValue != string.Empty) { _AcceleroSettings[2].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { _AcceleroSettings[2].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFacMaxYValue.GetHashCode());
            if (ConfigValue != string.Empty) { _AcceleroSettings[2].MaxY = true; _AcceleroSettings[2].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            // Entry 3, the velocity RMS series, is the last accelerometer entry read.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowVibVeloRMS.GetHashCode());
            if (ConfigValue != string.Empty) { _AcceleroSettings[3].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { _AcceleroSettings[3].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSMaxYValue.GetHashCode());
            if (ConfigValue != string.Empty) { _AcceleroSettings[3].MaxY = true; _AcceleroSettings[3].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            // _HumiditySettings has two entries read here: relative value at index 0 and dry
            // temperature at index 1.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowHumidityRelValue.GetHashCode());
            if (ConfigValue != string.Empty) { _HumiditySettings[0].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValueLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { _HumiditySettings[0].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValueMaxYValue.GetHashCode());
            if (ConfigValue != string.Empty) { _HumiditySettings[0].MaxY = true; _HumiditySettings[0].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            // Dry temperature at index 1, with the same Show, color and maximum rules as the
            // relative value.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowHumidityDryTempValue.GetHashCode());
            if (ConfigValue != string.Empty) { _HumiditySettings[1].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValueLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { _HumiditySettings[1].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValueMaxYValue.GetHashCode());
            if (ConfigValue != string.Empty) { _HumiditySettings[1].MaxY = true; _HumiditySettings[1].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            // Temperature, RPM and MFL each have one series here, always at index 0 of its own
            // collection.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowTempValue.GetHashCode());
            if (ConfigValue != string.Empty) { _TemperatureSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValueLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { _TemperatureSettings[0].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValueMaxYValue.GetHashCode());
            if (ConfigValue != string.Empty) { _TemperatureSettings[0].MaxY = true; _TemperatureSettings[0].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            // RPM series settings, written into entry 0 of _RPMSettings.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowRPMValue.GetHashCode());
            if (ConfigValue != string.Empty) { _RPMSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValueLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { _RPMSettings[0].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValueMaxYValue.GetHashCode());
            if (ConfigValue != string.Empty) { _RPMSettings[0].MaxY = true; _RPMSettings[0].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            // MFL is the last series; after it only the two overlay toggles remain.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowMFLValue.GetHashCode());
            if (ConfigValue != string.Empty) { _MFLSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValueLineColor.GetHashCode());
            if (ConfigValue != string.Empty) { _MFLSettings[0].LineColor = Color.FromName(ConfigValue); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValueMaxYValue.GetHashCode());
            if (ConfigValue != string.Empty) { _MFLSettings[0].MaxY = true; _MFLSettings[0].MaxYValue = Convert.ToDouble(ConfigValue); ConfigValue = string.Empty; }

            // Alarm and event display go to check boxes on the form, under the integer-text flag
            // rule. These are the final steps, so a conversion failure anywhere above leaves them
            // at their previous state.
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowAlarms.GetHashCode());
            if (ConfigValue != string.Empty) { ucShowAlarm.Checked = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
            ConfigValue = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowEvents.GetHashCode());
            if (ConfigValue != string.Empty) { ucShowEvents.Checked = Convert.ToBoolean(Convert.ToInt32(ConfigValue)); ConfigValue = string.Empty; }
        }
    }
}
