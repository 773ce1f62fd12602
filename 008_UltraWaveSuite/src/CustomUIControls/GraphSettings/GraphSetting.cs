/*
 * Moves graph appearance settings between a ProEssentials Pesgo chart and stored system
 * configuration rows for four configuration groups: static trending, lube initial baseline,
 * frequency domain and time domain. The public load and save entry points switch on the
 * configuration type and pass the chart to one private worker per group. Loading reads each key
 * and applies only the non-empty values; saving builds a list of SysConfig rows from the chart,
 * writes it in one UpdateSystemSettings call, then calls the group's reload methods. The reset
 * methods write fixed values to the same keys without needing a chart. Colours and flags are
 * stored as strings through the paired helpers ColorToStr/ColorFromStr and BoolToStr/StrToBool, so
 * what a save writes is what the loaders parse.
 */
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using System;
using System.Drawing;
using UltraWave_Suite.SystemConfig;

namespace UltraWave_Suite.CustomUIControls.GraphSettings
{
	/// <summary>
	/// Provides the capability to load and save graph settings by type. 
	/// The specific permitted settingtypes would be determined by the
	/// SysConfigTypes variable in the SysConfigBusinessLogic class. 
	/// </summary>
	public static class GraphSetting
	{
		/// <summary>
		/// Loads the graph settings according to the sysconfig type.
		/// The respective sysconfig would determine the fields or
		/// keys in the graph setting to be loaded.
		/// </summary>
		/// <param name="cfgType">The System Configuration Type whose settings are to be loaded.</param>
		/// <param name="pesgo">The PESGOCtrl class object whose settings are to be loaded.</param>
		public static void LoadGraphSettings(SysConfigBusinessLogic.SysConfigTypes cfgType, ref Pesgo pesgo)
		{
			//Move the very important bitmap mode off
			pesgo.PeColor.BitmapGradientMode = false;

			// Only these four types are handled. For any other type, the chart's only change is
			// the bitmap gradient switch above. The chart is taken by ref, but none of the loaders
			// assign a new chart to it, so the caller's reference is unchanged.
			if (cfgType == SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults)
			{
				// Static trend loading reads from two configuration groups, the static trending
				// defaults and the main graph settings. Each of the other three loaders reads from
				// a single group.
				LoadStaticTrendGraphSetting(ref pesgo);
			}
			else if (cfgType == SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults)
			{
				// The baseline loader is the only one that sets a second subset colour and a
				// manual Y axis range.
				LoadInitialBaseLineGraphSetting(ref pesgo);
			}
			else if (cfgType == SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults)
			{
				// The frequency and time domain loaders use the same GraphDomainDefaults keys and
				// set the same chart properties. They differ only in which Retrieve method they
				// call.
				LoadFrequencyDomainGraphSettings(ref pesgo);
			}
			else if (cfgType == SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults)
			{
				// Same chart properties as the frequency domain branch, read from the time domain
				// group instead.
				LoadTimeDomainGraphSettings(ref pesgo);

			}
		}

		/// <summary>
		/// Parses a stored flag, accepting two forms. The strings bool.ToString produces are parsed
		/// as booleans. Anything else is read as an integer, where zero means false and any other
		/// number means true. The result is false only for "False" or an integer zero.
		/// </summary>
		private static bool StrToBool(string value)
		{
			bool retValue = false;
			// The comparison is against "True" and "False" exactly, so it is case-sensitive: a
			// lower-case "true" does not match here and goes to the integer branch.
			if (value == true.ToString() || value == false.ToString())
			{
				retValue = Boolean.Parse(value);
			}
			else
			{
				// BoolToStr writes "1" or "0", so saved values always take this path. "1" becomes
				// 1 and then true, "0" becomes false, and "2" also becomes true. A string that is
				// neither form, such as "yes", makes Convert.ToInt32 throw, and no method in this
				// class catches it.
				retValue = Convert.ToBoolean(Convert.ToInt32(value));
			}
			return retValue;
		}

		/// <summary>
		/// Turns a stored colour string back into a Color, the reverse of ColorToStr. A known
		/// colour name such as "White" is returned as Color.FromName gives it. Anything else is
		/// treated as an HTML colour, with a '#' added if it has none, so "FF0000" and "#FF0000"
		/// both give pure red. If FromHtml throws on a malformed value, the exception is swallowed
		/// and the unmatched FromName result is returned instead.
		/// </summary>
		private static Color ColorFromStr(string value)
		{
			// FromName is tried first so that colours saved by name, which ColorToStr does for
			// every known colour, come back as the same named colour.
			Color retValue = Color.FromName(value);
			try
			{
				if (!retValue.IsKnownColor)
				{
					// A value without a '#' is given one, so stored strings with or without the
					// prefix parse the same way.
					if (!value.Contains("#"))
					{
						retValue = System.Drawing.ColorTranslator.FromHtml("#" + value);
					}
					else
					{
						retValue = System.Drawing.ColorTranslator.FromHtml(value);
					}
				}
				// The converted colour on success, or the known colour found by name.
				return retValue;
			}
			catch
			{
			}
			// Reached only when FromHtml threw. The caller then gets the Color.FromName result for
			// the unparsed string.
			return retValue;
		}

		/// <summary>
		/// Applies the static trend appearance from the defaults group and the grid settings from
		/// the main graph group. Only keys whose stored value is non-empty are applied, so an empty
		/// value leaves the chart's current setting as it was. The per-curve colour, line and point
		/// keys that SaveStaticTrendGraphSetting writes are not read here.
		/// </summary>
		private static void LoadStaticTrendGraphSetting(ref Pesgo pesgo)
		{
			// Each worker creates its own SysConfigBusinessLogic, and this class keeps nothing
			// between calls.
			SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
			string val = string.Empty;

			// The quick style is applied before the stored colours. Any colour the style sets is
			// then replaced wherever a stored colour exists. The QuickStyle key written by the
			// reset methods is not read; LightInset is always used.
			pesgo.PeColor.QuickStyle = QuickStyle.LightInset;

			// Each key follows the same steps: retrieve the string, skip it if empty, convert it,
			// assign it to the chart. Adding a key means repeating these steps and adding the
			// matching row in the save and reset methods.
			val = sysConfig.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.GraphBackGroundColor);
			if (val != string.Empty)
			{
				pesgo.PeColor.GraphBackground = ColorFromStr(val);
			}

			val = sysConfig.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.GraphForeGroundColor);
			if (val != string.Empty)
			{
				pesgo.PeColor.GraphForeground = ColorFromStr(val);
			}

			val = sysConfig.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.DeskBackGroundColor);
			if (val != string.Empty)
			{
				pesgo.PeColor.Desk = ColorFromStr(val);
			}

			// One stored desk foreground value sets two chart colours, the X axis and the text.
			// The save method reads the value back from Text only.
			val = sysConfig.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.DeskForeGroundColor);
			if (val != string.Empty)
			{
				pesgo.PeColor.XAxis = ColorFromStr(val);
				pesgo.PeColor.Text = ColorFromStr(val);
			}

			val = sysConfig.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.LabelFont);
			if (val != string.Empty)
			{
				// The font name is assigned as stored, with no conversion or check. The reset
				// method stores "Arial".
				pesgo.PeFont.Label.Font = val;
			}
			// The reset method stores an empty string for the three label flags, so after a reset
			// these checks skip them and the chart keeps its own bold, italic and underline state.
			val = sysConfig.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.LabelBold);
			if (val != string.Empty)
			{
				// Saved as "1" or "0" by BoolToStr, so StrToBool takes its integer branch here.
				pesgo.PeFont.Label.Bold = StrToBool(val);
			}
			val = sysConfig.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.LabelItalic);
			if (val != string.Empty)
			{
				pesgo.PeFont.Label.Italic = StrToBool(val);
			}
			val = sysConfig.RetrieveStaticTrendingDefaultSetting(SysConfigBusinessLogic.StaticTrendingDefaults.LabelUnderline);
			if (val != string.Empty)
			{
				pesgo.PeFont.Label.Underline = StrToBool(val);
			}

			// From here on the keys are read from the main graph settings group instead of the
			// defaults group. The stored AxisLineColor value is applied to the grid line colour.
			val = sysConfig.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.AxisLineColor);
			if (val != string.Empty)
			{
				pesgo.PeColor.GridLineColor = ColorFromStr(val);
			}

			// Both flags start false, so a missing or empty key counts as no grid lines on that
			// axis.
			bool xAxisGridLines = false, yAxisGridLines = false;

			val = sysConfig.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.XAxisShowGridLines);
			if (val != string.Empty)
			{
				xAxisGridLines = StrToBool(val);
			}

			val = sysConfig.RetrieveStaticTrendingGraphSetting(SysConfigBusinessLogic.StaticTrendingGraphSettings.YAxisShowGridLines);
			if (val != string.Empty)
			{
				yAxisGridLines = StrToBool(val);
			}

			// The two flags map onto four GridLineControl values: both true gives Both, only Y
			// gives YAxis, only X gives XAxis, and neither gives None. The save method splits
			// LineControl back into the same two flags, so these four values survive a save and
			// load.
			if (xAxisGridLines & yAxisGridLines)
			{
				pesgo.PeGrid.LineControl = GridLineControl.Both;
			}
			else if (yAxisGridLines)
			{
				pesgo.PeGrid.LineControl = GridLineControl.YAxis;
			}
			else if (xAxisGridLines)
			{
				pesgo.PeGrid.LineControl = GridLineControl.XAxis;
			}
			else
			{
				pesgo.PeGrid.LineControl = GridLineControl.None;
			}
		}

		/// <summary>
		/// Follows the static trend loader's steps against the baseline group, then colours subsets
		/// 0 and 1 and optionally fixes the Y axis maximum. It reads only the GraphDomainDefaults
		/// keys through RetrieveInitialBaseLineDefaultSetting.
		/// </summary>
		private static void LoadInitialBaseLineGraphSetting(ref Pesgo pesgo)
		{
			SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
			string val = string.Empty;

			// Applied before the stored colours, as in the other loaders, so stored colours set
			// afterwards take effect over the style's.
			pesgo.PeColor.QuickStyle = QuickStyle.LightInset;

			val = sysConfig.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor);
			if (val != string.Empty)
			{
				pesgo.PeColor.GraphBackground = ColorFromStr(val);
			}

			val = sysConfig.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor);
			if (val != string.Empty)
			{
				pesgo.PeColor.GraphForeground = ColorFromStr(val);
			}

			val = sysConfig.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor);
			if (val != string.Empty)
			{
				pesgo.PeColor.Desk = ColorFromStr(val);
			}

			val = sysConfig.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor);
			if (val != string.Empty)
			{
				// As in the static trend loader, one stored value sets both the X axis and the
				// text colour.
				pesgo.PeColor.XAxis = ColorFromStr(val);
				pesgo.PeColor.Text = ColorFromStr(val);
			}

			val = sysConfig.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelFont);
			if (val != string.Empty)
			{
				pesgo.PeFont.Label.Font = val;
			}
			val = sysConfig.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelBold);
			if (val != string.Empty)
			{
				pesgo.PeFont.Label.Bold = StrToBool(val);
			}
			val = sysConfig.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic);
			if (val != string.Empty)
			{
				pesgo.PeFont.Label.Italic = StrToBool(val);
			}
			val = sysConfig.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline);
			if (val != string.Empty)
			{
				pesgo.PeFont.Label.Underline = StrToBool(val);
			}

			// Line1Color goes to subset 0 and Line2Color to subset 1. The line style and point
			// style keys saved with them are not read back here.
			val = sysConfig.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.Line1Color);
			if (val != string.Empty)
			{
				pesgo.PeColor.SubsetColors[0] = ColorFromStr(val);
			}
			val = sysConfig.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.Line2Color);
			if (val != string.Empty)
			{
				pesgo.PeColor.SubsetColors[1] = ColorFromStr(val);
			}

			val = sysConfig.RetrieveInitialBaseLineDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue);
			if (val != string.Empty)
			{
				// Only the maximum is configurable; the minimum is always set to 0 when a maximum
				// is stored.
				pesgo.PeGrid.Configure.ManualMinY = 0;
				pesgo.PeGrid.Configure.ManualMaxY = Convert.ToDouble(val);
				// Set after both limits, so the MinMax mode applies to the values just assigned.
				pesgo.PeGrid.Configure.ManualScaleControlY = ManualScaleControl.MinMax;
			}
		}

		/// <summary>
		/// Reads the frequency domain group with the shared GraphDomainDefaults keys. It applies
		/// the base colours, label font and flags, and a single subset colour.
		/// </summary>
		private static void LoadFrequencyDomainGraphSettings(ref Pesgo pesgo)
		{
			SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
			string val = string.Empty;

			// Applied first so that the stored colours below take effect over any colour the style
			// sets.
			pesgo.PeColor.QuickStyle = QuickStyle.LightInset;

			val = sysConfig.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor);
			if (val != string.Empty)
			{
				pesgo.PeColor.GraphBackground = ColorFromStr(val);
			}

			val = sysConfig.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor);
			if (val != string.Empty)
			{
				pesgo.PeColor.GraphForeground = ColorFromStr(val);
			}

			val = sysConfig.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor);
			if (val != string.Empty)
			{
				pesgo.PeColor.Desk = ColorFromStr(val);
			}

			val = sysConfig.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor);
			if (val != string.Empty)
			{
				pesgo.PeColor.XAxis = ColorFromStr(val);
				pesgo.PeColor.Text = ColorFromStr(val);
			}

			val = sysConfig.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelFont);
			if (val != string.Empty)
			{
				pesgo.PeFont.Label.Font = val;
			}
			val = sysConfig.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelBold);
			if (val != string.Empty)
			{
				pesgo.PeFont.Label.Bold = StrToBool(val);
			}
			val = sysConfig.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic);
			if (val != string.Empty)
			{
				pesgo.PeFont.Label.Italic = StrToBool(val);
			}
			val = sysConfig.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline);
			if (val != string.Empty)
			{
				pesgo.PeFont.Label.Underline = StrToBool(val);
			}

			// Only subset 0 is coloured. Any further subsets keep the colours the chart already
			// has.
			val = sysConfig.RetrieveFrequencyDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.Line1Color);
			if (val != string.Empty)
			{
				pesgo.PeColor.SubsetColors[0] = ColorFromStr(val);
			}

		}

		/// <summary>
		/// Does the same as the frequency domain loader but reads through
		/// RetrieveTimeDomainDefaultSetting. The two must be changed together to keep both graph
		/// kinds alike.
		/// </summary>
		private static void LoadTimeDomainGraphSettings(ref Pesgo pesgo)
		{
			SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
			string val = string.Empty;

			// Applied before the stored colours, as in every loader here.
			pesgo.PeColor.QuickStyle = QuickStyle.LightInset;

			val = sysConfig.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor);
			if (val != string.Empty)
			{
				pesgo.PeColor.GraphBackground = ColorFromStr(val);
			}

			val = sysConfig.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor);
			if (val != string.Empty)
			{
				pesgo.PeColor.GraphForeground = ColorFromStr(val);
			}

			val = sysConfig.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor);
			if (val != string.Empty)
			{
				pesgo.PeColor.Desk = ColorFromStr(val);
			}

			val = sysConfig.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor);
			if (val != string.Empty)
			{
				pesgo.PeColor.XAxis = ColorFromStr(val);
				pesgo.PeColor.Text = ColorFromStr(val);
			}

			val = sysConfig.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelFont);
			if (val != string.Empty)
			{
				pesgo.PeFont.Label.Font = val;
			}
			val = sysConfig.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelBold);
			if (val != string.Empty)
			{
				pesgo.PeFont.Label.Bold = StrToBool(val);
			}
			val = sysConfig.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic);
			if (val != string.Empty)
			{
				pesgo.PeFont.Label.Italic = StrToBool(val);
			}
			val = sysConfig.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline);
			if (val != string.Empty)
			{
				pesgo.PeFont.Label.Underline = StrToBool(val);
			}

			// Only subset 0 is coloured; the stored line and point style keys are not applied.
			val = sysConfig.RetrieveTimeDomainDefaultSetting(SysConfigBusinessLogic.GraphDomainDefaults.Line1Color);
			if (val != string.Empty)
			{
				pesgo.PeColor.SubsetColors[0] = ColorFromStr(val);
			}
		}

		/// <summary>
		/// Saves the graph settings according to the sysconfig type.
		/// The respective sysconfig would determine the fields or
		/// keys in the graph setting to be stored.
		/// </summary>
		/// <param name="cfgType">The System Configuration Type whose settings are to be stored.</param>
		/// <param name="pesgo">The PESGOCtrl class object whose settings are to be stored.</param>
		/// <param name="_CurveList">The trending curve settings to be stored (optional for 
		/// StaticTrending_Graph_Defaults config type, not needed for any other config type). </param>
		public static void SaveGraphSettings(SysConfigBusinessLogic.SysConfigTypes cfgType, Pesgo pesgo, System.Collections.Generic.List<StaticTrendPanel.Curve> _CurveList = null)
		{
			//Move the very important bitmap mode off
			pesgo.PeColor.BitmapGradientMode = false;

			// A save also turns BitmapGradientMode off on the chart passed in, so saving changes
			// the caller's chart. Only the static trend save uses _CurveList; for the other types
			// it is ignored. For a type not listed here, nothing is written.
			if (cfgType == SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults)
			{
				// With a null list, only the general static trend keys are written, not the
				// per-curve ones.
				SaveStaticTrendGraphSetting(pesgo, _CurveList);
			}
			else if (cfgType == SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults)
			{
				// The baseline save reads subsets 0 and 1.
				SaveInitialBaseLineGraphSetting(pesgo);
			}
			else if (cfgType == SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults)
			{
				// The frequency domain save reads subset 0 only.
				SaveFrequencyDomainGraphSettings(pesgo);
			}
			else if (cfgType == SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults)
			{
				// The time domain save reads subset 0 only, like the frequency domain save.
				SaveTimeDomainGraphSettings(pesgo);
			}
		}

		/// <summary>
		/// Stores a flag as "1" or "0" (true becomes 1, then "1"). StrToBool reads that integer
		/// form back.
		/// </summary>
		private static string BoolToStr(bool value)
		{
			return Convert.ToInt32(value).ToString();
		}

		/// <summary>
		/// Converts a chart colour to the string form ColorFromStr reads. Known colours are stored
		/// by name, such as "White".
		/// </summary>
		private static string ColorToStr(Color value)
		{
			if (value.IsKnownColor)
			{
				return value.Name;
			}
			else
			{
				// Any other colour's Name is parsed with FromHtml, with a '#' added if it has
				// none, and the Name of the parsed colour is stored. ColorFromStr treats the
				// stored string the same way on load.
				if (!value.Name.Contains("#"))
				{
					return (System.Drawing.ColorTranslator.FromHtml("#" + value.Name).Name);
				}
				else
				{
					return System.Drawing.ColorTranslator.FromHtml(value.Name).Name;
				}
			}
		}

		/// <summary>
		/// Builds every static trend setting into one list and writes it with a single
		/// UpdateSystemSettings call. Appearance keys go under StaticTrending_Defaults, and the
		/// grid-line and per-curve keys go under StaticTrending_MainGraph, which is why both groups
		/// are reloaded at the end.
		/// </summary>
		private static void SaveStaticTrendGraphSetting(Pesgo pesgo, System.Collections.Generic.List<StaticTrendPanel.Curve> _CurveList)
		{
			// One instance does the whole write and both reloads.
			SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
			System.Collections.Generic.List<SysConfig> sysConfiglist = new System.Collections.Generic.List<SysConfig>();

			// The four base colours are written whatever the chart's quick style, as the other
			// graph kinds write theirs. LoadStaticTrendGraphSetting always sets LightInset, so
			// colours changed on a chart left at that style are kept too.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.GraphBackGroundColor, ColorToStr(pesgo.PeColor.GraphBackground)));
			// Foreground and desk background follow the same pattern, all in the
			// StaticTrending_Defaults group.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.GraphForeGroundColor, ColorToStr(pesgo.PeColor.GraphForeground)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.DeskBackGroundColor, ColorToStr(pesgo.PeColor.Desk)));
			// The desk foreground is read from Text. The loader writes this one stored value to
			// both Text and XAxis.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.DeskForeGroundColor, ColorToStr(pesgo.PeColor.Text)));

			// The font name is stored as the chart reports it.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.LabelFont, pesgo.PeFont.Label.Font));
			// The label flags go through BoolToStr, so they are stored as "1" or "0" and read back
			// through StrToBool's integer branch.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.LabelBold, BoolToStr(pesgo.PeFont.Label.Bold)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.LabelItalic, BoolToStr(pesgo.PeFont.Label.Italic)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.LabelUnderline, BoolToStr(pesgo.PeFont.Label.Underline)));

			// The grid line colour is stored under the AxisLineColor key of the main graph group,
			// which is where the loader reads it from.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.AxisLineColor, ColorToStr(pesgo.PeColor.GridLineColor)));

			// LineControl is split into one flag per axis. Both sets both flags, XAxis sets only
			// X, and YAxis sets only Y. None, or any other value, gives 0 for both, which loads
			// back as None. The | operator on two bools gives the same result as ||.
			bool xAxisGridLines = (pesgo.PeGrid.LineControl == GridLineControl.Both | pesgo.PeGrid.LineControl == GridLineControl.XAxis);
			bool yAxisGridLines = (pesgo.PeGrid.LineControl == GridLineControl.Both | pesgo.PeGrid.LineControl == GridLineControl.YAxis);
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.XAxisShowGridLines, BoolToStr(xAxisGridLines)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.YAxisShowGridLines, BoolToStr(yAxisGridLines)));


			// A null list, the default for this parameter, saves only the general keys above. The
			// stored per-curve keys are not touched.
			if (_CurveList != null)
			{
				// Curve i is paired with subset i of the chart through SubsetColors[i],
				// SubsetLineTypes[i] and SubsetPointTypes[i], so the list must be in the chart's
				// subset order.
				for (int i = 0; i < _CurveList.Count; i++)
				{
					Alarm.AlarmBusinessLogic.FieldsOnTrigger IndicatorVal = _CurveList[i].Indicator;
					// The curve's Indicator chooses which key set is written. An indicator with no
					// case here writes nothing for that curve. Two curves with the same indicator
					// and Lubesense flag each add rows for the same keys to the list.
					switch (IndicatorVal)
					{
						case Alarm.AlarmBusinessLogic.FieldsOnTrigger.USRMS:
							// Each of the four US indicators has two key sets, one for Lubesense
							// curves and one for the rest, chosen by IsLubesense. Both branches
							// leave the switch when they finish.
							if (_CurveList[i].IsLubesense == false)
							{
								// Colours go through ColorToStr. Line and point types are stored
								// as their enum names through ToString.
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSLineColor, ColorToStr(pesgo.PeColor.SubsetColors[i])));
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSLineStyle, pesgo.PePlot.SubsetLineTypes[i].ToString()));
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSPointStyle, pesgo.PePlot.SubsetPointTypes[i].ToString()));
							}
							else
							{
								// Lubesense curves with the same indicator use their own keys, so
								// the two kinds of curve can keep different colours and styles.
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSLineColor, ColorToStr(pesgo.PeColor.SubsetColors[i])));
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSLineStyle, pesgo.PePlot.SubsetLineTypes[i].ToString()));
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSPointStyle, pesgo.PePlot.SubsetPointTypes[i].ToString()));
								break;
							}
							break;
						case Alarm.AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS:
							if (_CurveList[i].IsLubesense == false)
							{
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSLineColor, ColorToStr(pesgo.PeColor.SubsetColors[i])));
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSLineStyle, pesgo.PePlot.SubsetLineTypes[i].ToString()));
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSPointStyle, pesgo.PePlot.SubsetPointTypes[i].ToString()));
							}
							else
							{
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSLineColor, ColorToStr(pesgo.PeColor.SubsetColors[i])));
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSLineStyle, pesgo.PePlot.SubsetLineTypes[i].ToString()));
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSPointStyle, pesgo.PePlot.SubsetPointTypes[i].ToString()));
								break;
							}
							break;
						// The USPeak indicator is stored under the RealPeak keys.
						case Alarm.AlarmBusinessLogic.FieldsOnTrigger.USPeak:
							if (_CurveList[i].IsLubesense == false)
							{
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakLineColor, ColorToStr(pesgo.PeColor.SubsetColors[i])));
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakLineStyle, pesgo.PePlot.SubsetLineTypes[i].ToString()));
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakPointStyle, pesgo.PePlot.SubsetPointTypes[i].ToString()));
							}
							else
							{
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakLineColor, ColorToStr(pesgo.PeColor.SubsetColors[i])));
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakLineStyle, pesgo.PePlot.SubsetLineTypes[i].ToString()));
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakPointStyle, pesgo.PePlot.SubsetPointTypes[i].ToString()));
								break;
							}
							break;
						// The crest factor keys are named CrestFact in the settings.
						case Alarm.AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor:
							if (_CurveList[i].IsLubesense == false)
							{
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactLineColor, ColorToStr(pesgo.PeColor.SubsetColors[i])));
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactLineStyle, pesgo.PePlot.SubsetLineTypes[i].ToString()));
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactPointStyle, pesgo.PePlot.SubsetPointTypes[i].ToString()));
							}
							else
							{
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactLineColor, ColorToStr(pesgo.PeColor.SubsetColors[i])));
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactLineStyle, pesgo.PePlot.SubsetLineTypes[i].ToString()));
								sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactPointStyle, pesgo.PePlot.SubsetPointTypes[i].ToString()));
							}
							break;
						case Alarm.AlarmBusinessLogic.FieldsOnTrigger.GreaseQty:
							// GreaseQty has only a Lubesense key set, so IsLubesense is not
							// checked.
							sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyLineColor, ColorToStr(pesgo.PeColor.SubsetColors[i])));
							sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyLineStyle, pesgo.PePlot.SubsetLineTypes[i].ToString()));
							sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyPointStyle, pesgo.PePlot.SubsetPointTypes[i].ToString()));
							break;
						case Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration:
							// The four vibration indicators store SubsetColors[i].Name directly
							// instead of going through ColorToStr. For a known colour, this is the
							// same name ColorToStr would return.
							sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSLineColor, pesgo.PeColor.SubsetColors[i].Name.ToString()));
							sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSLineStyle, pesgo.PePlot.SubsetLineTypes[i].ToString()));
							sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSPointStyle, pesgo.PePlot.SubsetPointTypes[i].ToString()));
							break;
						case Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed:
							sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSLineColor, pesgo.PeColor.SubsetColors[i].Name.ToString()));
							sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSLineStyle, pesgo.PePlot.SubsetLineTypes[i].ToString()));
							sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSPointStyle, pesgo.PePlot.SubsetPointTypes[i].ToString()));
							break;
						case Alarm.AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration:
							sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakLineColor, pesgo.PeColor.SubsetColors[i].Name.ToString()));
							sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakLineStyle, pesgo.PePlot.SubsetLineTypes[i].ToString()));
							sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakPointStyle, pesgo.PePlot.SubsetPointTypes[i].ToString()));
							break;
						case Alarm.AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration:
							sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactLineColor, pesgo.PeColor.SubsetColors[i].Name.ToString()));
							sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactLineStyle, pesgo.PePlot.SubsetLineTypes[i].ToString()));
							sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactPointStyle, pesgo.PePlot.SubsetPointTypes[i].ToString()));

							break;
					}

				}
			}
			// All rows from both groups go in one UpdateSystemSettings call. The two reload calls
			// come after it, once every row has been handed over.
			sysConfig.UpdateSystemSettings(sysConfiglist);
			// Both groups are reloaded because the list above wrote to both.
			sysConfig.ReloadStaticTrendingDefaultSettings();
			sysConfig.ReloadStaticTrendingGraphSettings();
		}

		/// <summary>
		/// Writes the full baseline setting set, including both line styles. The colours are
		/// written unconditionally, as in the static trend save, and SubsetColors, SubsetLineTypes
		/// and SubsetPointTypes must each have at least two entries.
		/// </summary>
		private static void SaveInitialBaseLineGraphSetting(Pesgo pesgo)
		{
			// A fresh instance that does the write and the reload for this group.
			SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
			System.Collections.Generic.List<SysConfig> sysConfiglist = new System.Collections.Generic.List<SysConfig>();

			// The colours are read from the same chart properties the loader sets, with Text
			// standing for the desk foreground.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor, ColorToStr(pesgo.PeColor.GraphBackground)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor, ColorToStr(pesgo.PeColor.GraphForeground)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor, ColorToStr(pesgo.PeColor.Desk)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor, ColorToStr(pesgo.PeColor.Text)));

			// Label font and flags are stored in the same forms as in the other saves: the plain
			// font name and "1"/"0" flags.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelFont, pesgo.PeFont.Label.Font));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelBold, BoolToStr(pesgo.PeFont.Label.Bold)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic, BoolToStr(pesgo.PeFont.Label.Italic)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline, BoolToStr(pesgo.PeFont.Label.Underline)));

			// Subset 0 supplies the three Line1 keys and subset 1 supplies the three Line2 keys.
			// Of these six, the loader reads back only the two colours.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Color, ColorToStr(pesgo.PeColor.SubsetColors[0])));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Style, pesgo.PePlot.SubsetLineTypes[0].ToString()));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyle, pesgo.PePlot.SubsetPointTypes[0].ToString()));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line2Color, ColorToStr(pesgo.PeColor.SubsetColors[1])));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line2Style, pesgo.PePlot.SubsetLineTypes[1].ToString()));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line2PointStyle, pesgo.PePlot.SubsetPointTypes[1].ToString()));

			// ManualMaxY is written as text with Convert.ToString under the current culture,
			// whether or not the chart is using a manual scale. After a save the stored value is
			// therefore non-empty, and the next load fixes the Y range from 0 to this number.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue, Convert.ToString( pesgo.PeGrid.Configure.ManualMaxY)));

			// The reload comes after the write, so it picks up the rows just written.
			sysConfig.UpdateSystemSettings(sysConfiglist);
			sysConfig.ReloadInitialBaseLineDefaultSettings();
		}

		/// <summary>
		/// Writes the frequency domain group: the four base colours, the label font and flags, and
		/// the colour, line type and point type of subset 0.
		/// </summary>
		private static void SaveFrequencyDomainGraphSettings(Pesgo pesgo)
		{
			SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
			System.Collections.Generic.List<SysConfig> sysConfiglist = new System.Collections.Generic.List<SysConfig>();

			// The colours are read from the same properties the loader sets, with Text used for
			// the desk foreground.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor, ColorToStr(pesgo.PeColor.GraphBackground)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor, ColorToStr(pesgo.PeColor.GraphForeground)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor, ColorToStr(pesgo.PeColor.Desk)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor, ColorToStr(pesgo.PeColor.Text)));


			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelFont, pesgo.PeFont.Label.Font));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelBold, BoolToStr(pesgo.PeFont.Label.Bold)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic, BoolToStr(pesgo.PeFont.Label.Italic)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline, BoolToStr(pesgo.PeFont.Label.Underline)));


			// The Line1 keys come from subset 0. The loader reads back only Line1Color of these
			// three.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Color, ColorToStr(pesgo.PeColor.SubsetColors[0])));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Style, pesgo.PePlot.SubsetLineTypes[0].ToString()));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyle, pesgo.PePlot.SubsetPointTypes[0].ToString()));


			// Write, then reload the frequency domain group.
			sysConfig.UpdateSystemSettings(sysConfiglist);
			sysConfig.ReloadFrequencyDomainDefaultSettings();

		}

		/// <summary>
		/// Does the same as the frequency domain save, writing to the time domain group. The two
		/// must be changed together.
		/// </summary>
		private static void SaveTimeDomainGraphSettings(Pesgo pesgo)
		{
			SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
			System.Collections.Generic.List<SysConfig> sysConfiglist = new System.Collections.Generic.List<SysConfig>();

			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor, ColorToStr(pesgo.PeColor.GraphBackground)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor, ColorToStr(pesgo.PeColor.GraphForeground)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor, ColorToStr(pesgo.PeColor.Desk)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor, ColorToStr(pesgo.PeColor.Text)));


			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelFont, pesgo.PeFont.Label.Font));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelBold, BoolToStr(pesgo.PeFont.Label.Bold)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic, BoolToStr(pesgo.PeFont.Label.Italic)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline, BoolToStr(pesgo.PeFont.Label.Underline)));


			// The Line1 keys come from subset 0, matching the single subset colour the time domain
			// loader applies.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Color, ColorToStr(pesgo.PeColor.SubsetColors[0])));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Style, pesgo.PePlot.SubsetLineTypes[0].ToString()));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyle, pesgo.PePlot.SubsetPointTypes[0].ToString()));

			// Write, then reload the time domain group.
			sysConfig.UpdateSystemSettings(sysConfiglist);
			sysConfig.ReloadTimeDomainDefaultSettings();
		}

		/// <summary>
		/// Resets the Static trending Graph Setting. Useful if user wants to set it back to
		/// factory settings by invoking "Default" button of the setting interface. 
		/// </summary>
		public static void ResetStaticTrendGraphSetting()
		{
			// Builds the factory values for both static trend groups and writes them in one call,
			// with no chart involved. A chart picks the values up the next time the static trend
			// loader runs on it.
			SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
			System.Collections.Generic.List<SysConfig> sysConfiglist = new System.Collections.Generic.List<SysConfig>();

			// QuickStyle is stored as the enum name. The loaders in this class do not read this
			// key; they always apply LightInset.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.QuickStyle, QuickStyle.LightInset.ToString()));
			// Colour defaults are known colour names, which ColorFromStr resolves through
			// Color.FromName on load.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.GraphBackGroundColor, "White"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.GraphForeGroundColor, "Black"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.DeskBackGroundColor, "White"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.DeskForeGroundColor, "Black"));

			// "Arial" is applied as the label font on the next load.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.LabelFont, "Arial"));
			// Empty label flags are skipped by the loader, so after a reset the chart keeps its
			// own bold, italic and underline state.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.LabelBold, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.LabelItalic, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.LabelUnderline, ""));

			// Black is applied to the grid line colour on the next load.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.AxisLineColor, "Black"));

			// Both flags are true and stored as "1", which the loader turns into
			// GridLineControl.Both.
			bool xAxisGridLines = true, yAxisGridLines = true;
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.XAxisShowGridLines, BoolToStr(xAxisGridLines)));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.YAxisShowGridLines, BoolToStr(yAxisGridLines)));


			// Each of the thirteen curve key sets the save switch can write is reset here to a
			// Black colour with empty line and point styles. The loaders in this class do not read
			// these keys.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSLineColor, "Black"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSLineStyle, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSPointStyle, ""));

			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSLineColor, "Black"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSLineStyle, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSPointStyle, ""));


			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSLineColor, "Black"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSLineStyle, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSPointStyle, ""));

			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSLineColor, "Black"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSLineStyle, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSPointStyle, ""));


			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakLineColor, "Black"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakLineStyle, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakPointStyle, ""));

			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakLineColor, "Black"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakLineStyle, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakPointStyle, ""));


			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactLineColor, "Black"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactLineStyle, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactPointStyle, ""));

			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactLineColor, "Black"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactLineStyle, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactPointStyle, ""));


			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyLineColor, "Black"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyLineStyle, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyPointStyle, ""));


			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSLineColor, "Black"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSLineStyle, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSPointStyle, ""));

			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSLineColor, "Black"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSLineStyle, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSPointStyle, ""));

			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakLineColor, "Black"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakLineStyle, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakPointStyle, ""));

			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactLineColor, "Black"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactLineStyle, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactPointStyle, ""));

			// One write for all rows, followed by reloads of both groups the rows belong to.
			sysConfig.UpdateSystemSettings(sysConfiglist);
			sysConfig.ReloadStaticTrendingDefaultSettings();
			sysConfig.ReloadStaticTrendingGraphSettings();

		}

		/// <summary>
		/// Resets the Initial Base Line Graph Setting. Useful if user wants to set it back to
		/// factory settings by invoking "Default" button of the setting interface. 
		/// </summary>
		public static void ResetInitialBaseLineGraphSetting()
		{
			// Writes the baseline group's factory values in one call. No chart is needed.
			SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
			System.Collections.Generic.List<SysConfig> sysConfiglist = new System.Collections.Generic.List<SysConfig>();

			// Stored as the enum name. The baseline loader ignores this key and applies LightInset
			// itself.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.QuickStyle, QuickStyle.LightInset.ToString()));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor, "White"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor, "Black"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor, "White"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor, "Black"));

			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelFont, "Arial"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelBold, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline, ""));

			// The line colours differ per group: IndianRed and DeepSkyBlue here, DodgerBlue for
			// the frequency and time domain lines.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Color, "IndianRed"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Style, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyle, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line2Color, "DeepSkyBlue"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line2Style, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line2PointStyle, ""));
			
			// An empty MaxYValue makes the loader skip the manual Y range, so after a reset the
			// chart's own Y scaling stays in effect. A later baseline save writes a number here
			// again.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue, string.Empty));

			// Write, then reload the baseline group.
			sysConfig.UpdateSystemSettings(sysConfiglist);
			sysConfig.ReloadInitialBaseLineDefaultSettings();
		}

		/// <summary>
		/// Resets the FrequencyDomain Graph Settings. Useful if user wants to set it back to
		/// factory settings by invoking "Default" button of the setting interface. 
		/// </summary>
		public static void ResetFrequencyDomainGraphSettings()
		{
			// Writes the frequency domain factory values. The row set mirrors the frequency domain
			// save, plus the QuickStyle key.
			SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
			System.Collections.Generic.List<SysConfig> sysConfiglist = new System.Collections.Generic.List<SysConfig>();

			// Stored as the enum name; the frequency domain loader always applies LightInset
			// regardless of this key.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.QuickStyle, QuickStyle.LightInset.ToString()));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor, "White"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor, "Black"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor, "White"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor, "Black"));

			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelFont, "Arial"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelBold, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline, ""));

			// DodgerBlue becomes subset 0's colour on the next frequency domain load.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Color, "DodgerBlue"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Style, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyle, ""));

			// Write, then reload the frequency domain group.
			sysConfig.UpdateSystemSettings(sysConfiglist);
			sysConfig.ReloadFrequencyDomainDefaultSettings();
		}

		/// <summary>
		/// Resets the Time Domain Graph Settings. Useful if user wants to set it back to
		/// factory settings by invoking "Default" button of the setting interface. 
		/// </summary>
		public static void ResetTimeDomainGraphSettings()
		{
			// Writes the time domain factory values, with the same keys and values as the
			// frequency domain reset but for the time domain group.
			SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
			System.Collections.Generic.List<SysConfig> sysConfiglist = new System.Collections.Generic.List<SysConfig>();

			// As in the other resets, this QuickStyle row is stored but the loader always applies
			// LightInset.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.QuickStyle, QuickStyle.LightInset.ToString()));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor, "White"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor, "Black"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor, "White"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor, "Black"));

			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelFont, "Arial"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelBold, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline, ""));

			// DodgerBlue becomes subset 0's colour on the next time domain load.
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Color, "DodgerBlue"));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Style, ""));
			sysConfiglist.Add(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyle, ""));

			// Write, then reload the time domain group.
			sysConfig.UpdateSystemSettings(sysConfiglist);
			sysConfig.ReloadTimeDomainDefaultSettings();
		}

	}
}
