/*
 * Fills the graph-settings form from stored defaults. One method asks _ConfigManager for each key
 * in turn and copies the returned text into a form control or into a field of one of the
 * per-series settings arrays. Keys are read through six retrieval calls: static-trending defaults,
 * time-domain, frequency-domain and initial-baseline graph defaults, export-image defaults and
 * static-trending graph settings. An empty string leaves the target as it was, except for the
 * export type, destination, size unit and file path, which are always applied. Text is converted
 * with Convert, Color.FromName and DateTime.ParseExact, so malformed stored text throws and stops
 * the load partway.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using static UltraWave_Suite.SystemConfig.SysConfigBusinessLogic;

namespace UltraWave_Suite.SystemConfig
{
    public partial class frmGraphSettings : Form
    {
		/// <summary>
		/// Reads every stored default once, in a fixed order, and pushes each present value into
		/// the form. Every block follows one pattern: fetch a string by key, skip it when empty,
		/// otherwise convert and assign. Blocks run top to bottom, so a later assignment to the
		/// same target overrides an earlier one, and an exception from any conversion skips every
		/// block after it. Before this runs, _USSettings and _AcceleroSettings need at least four
		/// entries, _LubeSenseSettings five, _HumiditySettings two, and _TemperatureSettings,
		/// _RPMSettings and _MFLSettings one each; otherwise the indexing below throws.
		/// </summary>
		private void LoadSystemSettings()
		{
			// Scratch holder for the latest lookup. Every block overwrites it before testing it,
			// so each test sees only its own key's value.
			string sVal = string.Empty;

			//static trending all measures
			sVal = _ConfigManager.RetrieveStaticTrendingDefaultSetting(StaticTrendingDefaults.MeasureLimit_All);
			// A non-empty MeasureLimit_All value only signals that the all-measures option is
			// selected. The stored text itself is never parsed, so any content at all counts as
			// selected.
			if (sVal != string.Empty)
			{
				this.optAllMes.Checked = true;
				sVal = string.Empty;
			}
			//most recent trending
			sVal = _ConfigManager.RetrieveStaticTrendingDefaultSetting(StaticTrendingDefaults.MeasureLimit_Recent);
			// Like the block above, this runs only when its key holds text. If several
			// measure-limit keys are stored, each matching option is set checked in turn:
			// all-measures first, then recent, date range and event.
			if (sVal != string.Empty)
			{
				this.optMostRecent.Checked = true;
				// The stored value is the number of recent measures, parsed as a whole number.
				// "25" sets the control to 25, while "25.0" or "abc" throws FormatException and
				// aborts the rest of the load.
				this.txtMostResNumber.Value = Convert.ToInt32(sVal);
				sVal = string.Empty;
			}
			//measure limit daterange
			sVal = _ConfigManager.RetrieveStaticTrendingDefaultSetting(StaticTrendingDefaults.MeasureLimit_DateRange);
			if (sVal != string.Empty)
			{
				this.optDateRange.Checked = true;
				// The stored range is two timestamps joined by a comma, each in dd/MMM/yyyy
				// HH:mm:ss form. The text before the first comma becomes the start and the text
				// after it the end. With no comma, IndexOf returns -1 and Substring(0, -1) throws
				// ArgumentOutOfRangeException. The null format provider makes ParseExact use the
				// current culture, so the three-letter month must match that culture's
				// abbreviations.
				this.dtpMesFrom.Value = DateTime.ParseExact(sVal.Substring(0, sVal.IndexOf(",")), "dd/MMM/yyyy HH:mm:ss", null);
				this.dtpMesTo.Value = DateTime.ParseExact(sVal.Substring(sVal.IndexOf(",") + 1), "dd/MMM/yyyy HH:mm:ss", null);
				sVal = string.Empty;
			}
			//measure limit from event
			sVal = _ConfigManager.RetrieveStaticTrendingDefaultSetting(StaticTrendingDefaults.MeasureLimit_FromEvent);
			if (sVal != string.Empty)
			{
				this.optMesEvent.Checked = true;
				// The event limit is stored as an integer and parsed the same way as the
				// recent-measure count, so non-integer text throws here too.
				this.ucEvents.Value = Convert.ToInt32(sVal);
				sVal = string.Empty;
			}
			//event colour
			sVal = _ConfigManager.RetrieveStaticTrendingDefaultSetting(StaticTrendingDefaults.EventColor);
			if (sVal != string.Empty)
			{
				// Colours are stored by name and rebuilt with Color.FromName. An unrecognised name
				// does not throw; it yields a colour that carries the name but no known ARGB
				// value, and that colour is passed to the picker as is. Every colour key in this
				// method uses the same conversion.
				this.ucpEventColor.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			//graph background colour
			sVal = _ConfigManager.RetrieveStaticTrendingDefaultSetting(StaticTrendingDefaults.GraphBackGroundColor);
			if (sVal != string.Empty)
			{
				this.ucpGraphBackground.Value = Color.FromName(sVal);
				sVal = string.Empty;

			}
			//graph forecolour
			sVal = _ConfigManager.RetrieveStaticTrendingDefaultSetting(StaticTrendingDefaults.GraphForeGroundColor);
			if (sVal != string.Empty)
			{
				this.ucpGraphForeground.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			//desknackcolour
			sVal = _ConfigManager.RetrieveStaticTrendingDefaultSetting(StaticTrendingDefaults.DeskBackGroundColor);
			if (sVal != string.Empty)
			{
				this.ucpDeskBackground.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			//deskforecolour
			sVal = _ConfigManager.RetrieveStaticTrendingDefaultSetting(StaticTrendingDefaults.DeskForeGroundColor);
			if (sVal != string.Empty)
			{
				this.ucpDeskForeground.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			//static trending labeling
			sVal = _ConfigManager.RetrieveStaticTrendingDefaultSetting(StaticTrendingDefaults.LabelFont);
			if (sVal != string.Empty)
			{
				// The font name is written as plain combo-box text. It is not checked against
				// installed fonts or the list items.
				this.cbStaticTrendLabelFont.Text = sVal;
			}
			sVal = _ConfigManager.RetrieveStaticTrendingDefaultSetting(StaticTrendingDefaults.LabelBold);
			if (sVal != string.Empty)
			{
				// Flags are stored as integers and converted through Convert.ToBoolean. "0" gives
				// false and any other integer, such as "1" or "-1", gives true. Text like "True"
				// fails the ToInt32 step with FormatException. Every checkbox and Show flag below
				// uses the same two-step conversion.
				this.chkStaticTrendLabelBold.Checked = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveStaticTrendingDefaultSetting(StaticTrendingDefaults.LabelItalic);
			if (sVal != string.Empty)
			{
				this.chkStaticTrendLabelItalic.Checked = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveStaticTrendingDefaultSetting(StaticTrendingDefaults.LabelUnderline);
			if (sVal != string.Empty)
			{
				this.chkStaticTrendLabelUnderline.Checked = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;
			}

			//Domain time curve color
			sVal = _ConfigManager.RetrieveTimeDomainDefaultSetting(GraphDomainDefaults.Line1Color);
			// The time-domain section reads through RetrieveTimeDomainDefaultSetting with the
			// shared GraphDomainDefaults keys. The frequency-domain and initial-baseline sections
			// reuse those same keys with their own retrieval calls, so the call, not the key,
			// decides which graph a value belongs to.
			if (sVal != string.Empty)
			{
				this.ucpTimeDomainCurveColor.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			//Domain time graph background colour
			sVal = _ConfigManager.RetrieveTimeDomainDefaultSetting(GraphDomainDefaults.GraphBackGroundColor);
			if (sVal != string.Empty)
			{
				this.ucpTimeDomainGraphBackground.Value = Color.FromName(sVal);
				sVal = string.Empty;

			}
			//Domain time graph forecolour
			sVal = _ConfigManager.RetrieveTimeDomainDefaultSetting(GraphDomainDefaults.GraphForeGroundColor);
			if (sVal != string.Empty)
			{
				this.ucpTimeDomainGraphForeground.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			//Domain time desknackcolour
			sVal = _ConfigManager.RetrieveTimeDomainDefaultSetting(GraphDomainDefaults.DeskBackGroundColor);
			if (sVal != string.Empty)
			{
				this.ucpTimeDomainDeskBackground.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			//Domain time deskforecolour
			sVal = _ConfigManager.RetrieveTimeDomainDefaultSetting(GraphDomainDefaults.DeskForeGroundColor);
			if (sVal != string.Empty)
			{
				this.ucpTimeDomainDeskForeground.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			//Domain Time max Y Values
			sVal = _ConfigManager.RetrieveTimeDomainDefaultSetting(GraphDomainDefaults.MaxYValue);
			if (sVal != string.Empty)
			{
				// Any non-empty MaxYValue ticks the time-domain limit checkbox, even "0". The
				// static-trending series below differ: they enable their limit only for values
				// above zero. The number is parsed with the current culture's decimal separator,
				// so "100" sets the field to 100.0.
				this.ucTimeDomainY.Checked = true;
				this.unTimeDomainY.Value = Convert.ToDouble(sVal);
				sVal = string.Empty;
			}
			//Domain time labeling
			sVal = _ConfigManager.RetrieveTimeDomainDefaultSetting(GraphDomainDefaults.LabelFont);
			if (sVal != string.Empty)
			{
				this.cbTimeDomainLabelFont.Text = sVal;
			}
			sVal = _ConfigManager.RetrieveTimeDomainDefaultSetting(GraphDomainDefaults.LabelBold);
			if (sVal != string.Empty)
			{
				this.chkTimeDomainLabelBold.Checked = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveTimeDomainDefaultSetting(GraphDomainDefaults.LabelItalic);
			if (sVal != string.Empty)
			{
				this.chkTimeDomainLabelItalic.Checked = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveTimeDomainDefaultSetting(GraphDomainDefaults.LabelUnderline);
			if (sVal != string.Empty)
			{
				this.chkTimeDomainLabelUnderline.Checked = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveTimeDomainDefaultSetting(GraphDomainDefaults.Line1PointStyle);
			if (sVal != string.Empty)
			{
				// Point and line styles are handed to the selectors as raw strings with no parsing
				// here, so whatever text was stored reaches the control unchanged.
				this.ucTimeDomainPointStyle.Value = sVal;
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveTimeDomainDefaultSetting(GraphDomainDefaults.Line1Style);
			if (sVal != string.Empty)
			{
				this.ucTimeDomainLineStyle.Value = sVal;
				sVal = string.Empty;
			}

			//Frequency Domain curve color
			sVal = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(GraphDomainDefaults.Line1Color);
			// Same keys, checks and conversions as the time-domain section, read through the
			// frequency-domain retrieval call and written to the Freq controls.
			if (sVal != string.Empty)
			{
				this.ucpFreqDomainCurveColor.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			//Frequency Domain graph background colour
			sVal = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(GraphDomainDefaults.GraphBackGroundColor);
			if (sVal != string.Empty)
			{
				this.ucpFreqDomainGraphBackground.Value = Color.FromName(sVal);
				sVal = string.Empty;

			}
			//Frequency Domain graph forecolour
			sVal = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(GraphDomainDefaults.GraphForeGroundColor);
			if (sVal != string.Empty)
			{
				this.ucpFreqDomainGraphForeground.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			//Frequency Domain desknackcolour
			sVal = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(GraphDomainDefaults.DeskBackGroundColor);
			if (sVal != string.Empty)
			{
				this.ucpFreqDomainDeskBackground.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			//Frequency Domain deskforecolour
			sVal = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(GraphDomainDefaults.DeskForeGroundColor);
			if (sVal != string.Empty)
			{
				this.ucpFreqDomainDeskForeground.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			//Frequency Domain max Y Values
			sVal = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(GraphDomainDefaults.MaxYValue);
			if (sVal != string.Empty)
			{
				// As in the time-domain block, any stored value, including zero or a negative
				// number, ticks the Y limit checkbox.
				this.ucFreqDomainY.Checked = true;
				this.unFreqDomainY.Value = Convert.ToDouble(sVal);
				sVal = string.Empty;
			}
			//Frequency Domain labeling
			sVal = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(GraphDomainDefaults.LabelFont);
			if (sVal != string.Empty)
			{
				this.cbFreqDomainLabelFont.Text = sVal;
			}
			sVal = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(GraphDomainDefaults.LabelBold);
			if (sVal != string.Empty)
			{
				this.chkFreqDomainLabelBold.Checked = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(GraphDomainDefaults.LabelItalic);
			if (sVal != string.Empty)
			{
				this.chkFreqDomainLabelItalic.Checked = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(GraphDomainDefaults.LabelUnderline);
			if (sVal != string.Empty)
			{
				this.chkFreqDomainLabelUnderline.Checked = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(GraphDomainDefaults.Line1PointStyle);
			if (sVal != string.Empty)
			{
				this.ucFreqDomainPointStyle.Value = sVal;
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(GraphDomainDefaults.Line1Style);
			if (sVal != string.Empty)
			{
				this.ucFreqDomainLineStyle.Value = sVal;
				sVal = string.Empty;
			}

			//Initial Baseline curve color
			sVal = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.Line1Color);
			// The initial-baseline graph has two curves. Line1 keys feed the initial-line controls
			// and Line2 keys feed the baseline controls, and both are read through the same
			// retrieval call.
			if (sVal != string.Empty)
			{
				this.ucpInitialLineColor.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			//Base line  color
			sVal = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.Line2Color);
			if (sVal != string.Empty)
			{
				this.ucpBaseLineColor.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			//Initial Baseline graph background colour
			sVal = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.GraphBackGroundColor);
			if (sVal != string.Empty)
			{
				this.ucpInitialBaseLineGraphBackground.Value = Color.FromName(sVal);
				sVal = string.Empty;

			}
			//Initial Baseline graph forecolour
			sVal = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.GraphForeGroundColor);
			if (sVal != string.Empty)
			{
				this.ucpInitialBaseLineGraphForeground.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			//Initial Baseline desknackcolour
			sVal = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.DeskBackGroundColor);
			if (sVal != string.Empty)
			{
				this.ucpInitialBaseLineDeskBackground.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			//Initial Baseline deskforecolour
			sVal = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.DeskForeGroundColor);
			if (sVal != string.Empty)
			{
				this.ucpInitialBaseLineDeskForeground.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			//Initial Baseline max Y Values
			sVal = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.MaxYValue);
			if (sVal != string.Empty)
			{
				// Same rule as the other domain sections: presence alone enables the Y limit,
				// whatever the number.
				this.ucInitialBaseLineY.Checked = true;
				this.unInitialBaseLineY.Value = Convert.ToDouble(sVal);
				sVal = string.Empty;
			}
			//Initial Baseline labeling
			sVal = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.LabelFont);
			if (sVal != string.Empty)
			{
				this.cbInitialBaseLineLabelFont.Text = sVal;
			}
			sVal = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.LabelBold);
			if (sVal != string.Empty)
			{
				this.chkInitialBaseLineLabelBold.Checked = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.LabelItalic);
			if (sVal != string.Empty)
			{
				this.chkInitialBaseLineLabelItalic.Checked = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.LabelUnderline);
			if (sVal != string.Empty)
			{
				this.chkInitialBaseLineLabelUnderline.Checked = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.Line1PointStyle);
			if (sVal != string.Empty)
			{
				this.ucInitialPointStyle.Value = sVal;
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.Line1Style);
			if (sVal != string.Empty)
			{
				this.ucInitialLineStyle.Value = sVal;
				sVal = string.Empty;
			}
			// The Line2 point and line styles go to the baseline selectors and complete the second
			// curve's appearance.
			sVal = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.Line2PointStyle);
			if (sVal != string.Empty)
			{
				this.ucBasePointStyle.Value = sVal;
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.Line2Style);
			if (sVal != string.Empty)
			{
				this.ucBaseLineStyle.Value = sVal;
				sVal = string.Empty;
			}

			//retrieve export image settings
			sVal = _ConfigManager.RetrieveExportImageDefaultSetting(ExportGraphDefaults.ExportType);
			// The export type, destination and size unit are passed to helper methods even when
			// empty. Handling of a missing value therefore rests with SetSelectedExportImageType,
			// SetSelectedExportImageDest and SetSelectedExportImageUnit, not with an emptiness
			// check here.
			SetSelectedExportImageType(sVal);
			sVal = _ConfigManager.RetrieveExportImageDefaultSetting(ExportGraphDefaults.ExportDestination);
			SetSelectedExportImageDest(sVal);
			sVal = _ConfigManager.RetrieveExportImageDefaultSetting(ExportGraphDefaults.ExportSizeDef);
			SetSelectedExportImageUnit(sVal);
			// The file path is copied without a check, so an empty stored value replaces any text
			// already in the box with an empty string.
			ExportImageFilePath.Text = _ConfigManager.RetrieveExportImageDefaultSetting(ExportGraphDefaults.ExportFileDef);
			sVal = _ConfigManager.RetrieveExportImageDefaultSetting(ExportGraphDefaults.ExportWidth);
			if (sVal != string.Empty)
			{
				// Width and height are parsed as doubles under the current culture, so "800"
				// becomes 800.0. A decimal separator that does not match the culture can throw
				// FormatException or parse to a different number.
				unExportImageWidth.Value = Convert.ToDouble(sVal);
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveExportImageDefaultSetting(ExportGraphDefaults.ExportHeight);
			if (sVal != string.Empty)
			{
				unExportImageHeight.Value = Convert.ToDouble(sVal);
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveExportImageDefaultSetting(ExportGraphDefaults.ExportDpi);
			if (sVal != string.Empty)
			{
				// DPI must be a whole number: "96" gives 96, while "96.0" throws FormatException.
				unExportImageDPI.Value = Convert.ToInt32(sVal);
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveExportImageDefaultSetting(ExportGraphDefaults.ExportLargeFont);
			if (sVal != string.Empty)
			{
				// The large-font flag uses the same integer-to-boolean conversion as the label
				// style checkboxes.
				ucExportImageLargeFont.Checked = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;
			}

			//static trending graph settings
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.AxisLineColor);
			// Static-trending graph settings start here. The first blocks read axis-related keys;
			// most of the rest fill per-series settings arrays rather than controls.
			if (sVal != string.Empty)
			{
				this.ucpXLineColor.Value = Color.FromName(sVal);
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.XAxisThikness_PointType);
			if (sVal != string.Empty)
			{
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.XAxisStyle);
			if (sVal != string.Empty)
			{
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.XAxisShowGridLines);
			if (sVal != string.Empty)
			{
				// The X-axis grid key sets ucXMajorGrid and the Y-axis grid key sets ucXMinorGrid,
				// so these two checkboxes follow the stored keys exactly as paired here.
				this.ucXMajorGrid.Checked = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.YAxisShowGridLines);
			if (sVal != string.Empty)
			{
				this.ucXMinorGrid.Checked = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;
			}

			// The US series fill _USSettings indices 0 to 3 in the order RMS, MaxRMS, RealPeak and
			// CrestFact. Each index can receive Show, LineColor, PointType, PointSize, LineType
			// and the Y limit. Each field is set only when its key is stored, so absent keys keep
			// the entry's existing values.
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowUSRMS);
			if (sVal != string.Empty)
			{
				this._USSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRMSLineColor);
			if (sVal != string.Empty)
			{
				this._USSettings[0].LineColor = Color.FromName(sVal);
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRMSPointStyle);
			if (sVal != string.Empty)
			{
				this._USSettings[0].PointType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRMSPointStyleSize);
			if (sVal != string.Empty)
			{
				// Point size is an integer: "6" gives 6, and a fractional or non-numeric value
				// throws FormatException.
				this._USSettings[0].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRMSLineStyle);
			if (sVal != string.Empty)
			{
				this._USSettings[0].LineType = sVal;
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRMSMaxYValue);
			if (sVal != string.Empty)
			{
				// The Y limit is enabled only for values above zero. "50" sets MaxY to true and
				// MaxYValue to 50, while "0" or "-5" leaves both fields as they were, so a limit
				// enabled earlier stays enabled. The text is parsed twice, once to test and once
				// to store. Every series block below repeats this rule.
				if (Convert.ToDouble(sVal) > 0)
				{
					this._USSettings[0].MaxY = true;
					this._USSettings[0].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;

			}

			// Index 1 takes the MaxRMS keys, with the same field-by-field pattern and
			// positive-only Y limit as index 0.
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowUSMaxRMS);
			if (sVal != string.Empty)
			{
				this._USSettings[1].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USMaxRMSLineColor);
			if (sVal != string.Empty)
			{
				this._USSettings[1].LineColor = Color.FromName(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USMaxRMSPointStyle);
			if (sVal != string.Empty)
			{
				this._USSettings[1].PointType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USMaxRMSPointStyleSize);
			if (sVal != string.Empty)
			{
				this._USSettings[1].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USMaxRMSLineStyle);
			if (sVal != string.Empty)
			{
				this._USSettings[1].LineType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USMaxRMSMaxYValue);
			if (sVal != string.Empty)
			{
				if (Convert.ToDouble(sVal) > 0)
				{
					this._USSettings[1].MaxY = true;
					this._USSettings[1].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;
			}

			// Index 2 takes the RealPeak keys.
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowUSRealPeak);
			if (sVal != string.Empty)
			{
				this._USSettings[2].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRealPeakLineColor);
			if (sVal != string.Empty)
			{
				this._USSettings[2].LineColor = Color.FromName(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRealPeakPointStyle);
			if (sVal != string.Empty)
			{
				this._USSettings[2].PointType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRealPeakPointStyleSize);
			if (sVal != string.Empty)
			{
				this._USSettings[2].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRealPeakLineStyle);
			if (sVal != string.Empty)
			{
				this._USSettings[2].LineType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRealPeakMaxYValue);
			if (sVal != string.Empty)
			{
				if (Convert.ToDouble(sVal) > 0)
				{
					this._USSettings[2].MaxY = true;
					this._USSettings[2].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;

			}

			// Index 3 takes the CrestFact keys. Its limit key is spelled CrestFacMaxYValue, and it
			// is used as it stands.
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowUSCrestFact);
			if (sVal != string.Empty)
			{
				this._USSettings[3].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USCrestFactLineColor);
			if (sVal != string.Empty)
			{
				this._USSettings[3].LineColor = Color.FromName(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USCrestFactPointStyle);
			if (sVal != string.Empty)
			{
				this._USSettings[3].PointType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USCrestFactPointStyleSize);
			if (sVal != string.Empty)
			{
				this._USSettings[3].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USCrestFactLineStyle);
			if (sVal != string.Empty)
			{
				this._USSettings[3].LineType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USCrestFacMaxYValue);
			if (sVal != string.Empty)
			{
				if (Convert.ToDouble(sVal) > 0)
				{
					this._USSettings[3].MaxY = true;
					this._USSettings[3].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;

			}


			// The LubeSense series fill _LubeSenseSettings indices 0 to 4: RMS, MaxRMS, RealPeak,
			// CrestFact and GreaseQty, in that order. Each follows the same per-field pattern as
			// the US series.
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowLubeSenseRMS);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRMSLineColor);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[0].LineColor = Color.FromName(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRMSPointStyle);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[0].PointType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRMSPointStyleSize);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[0].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRMSLineStyle);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[0].LineType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRMSMaxYValue);
			if (sVal != string.Empty)
			{
				if (Convert.ToDouble(sVal) > 0)
				{
					this._LubeSenseSettings[0].MaxY = true;
					this._LubeSenseSettings[0].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;

			}


			// Index 1 takes the LubeSense MaxRMS keys.
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowLubeSenseMaxRMS);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[1].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseMaxRMSLineColor);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[1].LineColor = Color.FromName(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseMaxRMSPointStyle);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[1].PointType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseMaxRMSPointStyleSize);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[1].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseMaxRMSLineStyle);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[1].LineType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseMaxRMSMaxYValue);
			if (sVal != string.Empty)
			{
				if (Convert.ToDouble(sVal) > 0)
				{
					this._LubeSenseSettings[1].MaxY = true;
					this._LubeSenseSettings[1].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;

			}

			// Index 2 takes the LubeSense RealPeak keys.
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowLubeSenseRealPeak);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[2].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRealPeakLineColor);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[2].LineColor = Color.FromName(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRealPeakPointStyle);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[2].PointType = sVal;
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRealPeakPointStyleSize);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[2].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRealPeakLineStyle);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[2].LineType = sVal;
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRealPeakMaxYValue);
			if (sVal != string.Empty)
			{
				if (Convert.ToDouble(sVal) > 0)
				{
					this._LubeSenseSettings[2].MaxY = true;
					this._LubeSenseSettings[2].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;
			}

			// Index 3 takes the LubeSense CrestFact keys, again with the CrestFac spelling on the
			// limit key.
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowLubeSenseCrestFact);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[3].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseCrestFactLineColor);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[3].LineColor = Color.FromName(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseCrestFactPointStyle);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[3].PointType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseCrestFactPointStyleSize);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[3].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseCrestFactLineStyle);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[3].LineType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseCrestFacMaxYValue);
			if (sVal != string.Empty)
			{
				if (Convert.ToDouble(sVal) > 0)
				{
					this._LubeSenseSettings[3].MaxY = true;
					this._LubeSenseSettings[3].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;

			}

			// Index 4, the fifth LubeSense entry, takes the GreaseQty keys. This is why the array
			// needs five entries rather than four.
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowLubeSenseGreaseQty);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[4].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseGreaseQtyLineColor);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[4].LineColor = Color.FromName(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseGreaseQtyPointStyle);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[4].PointType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseGreaseQtyPointStyleSize);
			if (sVal != string.Empty)
			{
				this._LubeSenseSettings[4].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseGreaseQtyLineStyle);
			if (sVal != string.Empty)
			{
				// GreaseQty's line style is the one series value written both to a control,
				// ucLineStyleGrp5, and to its array entry. Every other series field in this method
				// goes only into its array.
				this.ucLineStyleGrp5.Value = sVal;
				this._LubeSenseSettings[4].LineType = sVal;
				sVal = string.Empty;
			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseGreaseQtyMaxYValue);
			if (sVal != string.Empty)
			{
				if (Convert.ToDouble(sVal) > 0)
				{
					this._LubeSenseSettings[4].MaxY = true;
					this._LubeSenseSettings[4].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;

			}


			// The accelerometer group fills _AcceleroSettings indices 0 to 3 with the VibAccRMS,
			// VibPeak, VibCrestFact and VibVeloRMS keys, in that order.
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowVibAccRMS);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibAccRMSLineColor);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[0].LineColor = Color.FromName(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibAccRMSPointStyle);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[0].PointType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibAccRMSPointStyleSize);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[0].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibAccRMSLineStyle);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[0].LineType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibAccRMSMaxYValue);
			if (sVal != string.Empty)
			{
				if (Convert.ToDouble(sVal) > 0)
				{
					this._AcceleroSettings[0].MaxY = true;
					this._AcceleroSettings[0].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;

			}


			// Index 1 takes the VibPeak keys.
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowVibPeak);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[1].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibPeakLineColor);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[1].LineColor = Color.FromName(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibPeakPointStyle);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[1].PointType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibPeakPointStyleSize);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[1].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibPeakLineStyle);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[1].LineType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibPeakMaxYValue);
			if (sVal != string.Empty)
			{
				if (Convert.ToDouble(sVal) > 0)
				{
					this._AcceleroSettings[1].MaxY = true;
					this._AcceleroSettings[1].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;

			}


			// Index 2 takes the VibCrestFact keys, whose limit key is spelled
			// VibCrestFacMaxYValue.
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowVibCrestFact);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[2].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibCrestFactLineColor);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[2].LineColor = Color.FromName(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibCrestFactPointStyle);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[2].PointType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibCrestFactPointStyleSize);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[2].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibCrestFactLineStyle);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[2].LineType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibCrestFacMaxYValue);
			if (sVal != string.Empty)
			{
				if (Convert.ToDouble(sVal) > 0)
				{
					this._AcceleroSettings[2].MaxY = true;
					this._AcceleroSettings[2].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;


			}


			// Index 3 takes the VibVeloRMS keys, the last accelerometer entry.
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowVibVeloRMS);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[3].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibVeloRMSLineColor);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[3].LineColor = Color.FromName(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibVeloRMSPointStyle);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[3].PointType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibVeloRMSPointStyleSize);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[3].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibVeloRMSLineStyle);
			if (sVal != string.Empty)
			{
				this._AcceleroSettings[3].LineType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibVeloRMSMaxYValue);
			if (sVal != string.Empty)
			{
				if (Convert.ToDouble(sVal) > 0)
				{
					this._AcceleroSettings[3].MaxY = true;
					this._AcceleroSettings[3].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;

			}



			//Humidity
			//rel value
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowHumidityRelValue);
			// Humidity uses two entries: index 0 for the relative value and index 1 for the
			// dry-temperature value. Each gets the same six fields and positive-only Y limit as
			// the groups above.
			if (sVal != string.Empty)
			{
				this._HumiditySettings[0].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityRelValueLineColor);
			if (sVal != string.Empty)
			{
				this._HumiditySettings[0].LineColor = Color.FromName(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityRelValuePointStyle);
			if (sVal != string.Empty)
			{
				this._HumiditySettings[0].PointType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityRelValuePointStyleSize);
			if (sVal != string.Empty)
			{
				this._HumiditySettings[0].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityRelValueLineStyle);
			if (sVal != string.Empty)
			{
				this._HumiditySettings[0].LineType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityRelValueMaxYValue);
			if (sVal != string.Empty)
			{
				if (Convert.ToDouble(sVal) > 0)
				{
					this._HumiditySettings[0].MaxY = true;
					this._HumiditySettings[0].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;

			}
			//dry temp value
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowHumidityDryTempValue);
			// Index 1 of _HumiditySettings takes the dry-temperature keys.
			if (sVal != string.Empty)
			{
				this._HumiditySettings[1].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityDryTempValueLineColor);
			if (sVal != string.Empty)
			{
				this._HumiditySettings[1].LineColor = Color.FromName(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityDryTempValuePointStyle);
			if (sVal != string.Empty)
			{
				this._HumiditySettings[1].PointType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityDryTempValuePointStyleSize);
			if (sVal != string.Empty)
			{
				this._HumiditySettings[1].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityDryTempValueLineStyle);
			if (sVal != string.Empty)
			{
				this._HumiditySettings[1].LineType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityDryTempValueMaxYValue);
			if (sVal != string.Empty)
			{
				if (Convert.ToDouble(sVal) > 0)
				{
					this._HumiditySettings[1].MaxY = true;
					this._HumiditySettings[1].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;

			}


			//Temperature
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowTempValue);
			// Temperature, RPM and MFL each use a single entry at index 0 of their own array, with
			// the same fields and rules as the multi-series groups.
			if (sVal != string.Empty)
			{
				this._TemperatureSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.TempValueLineColor);
			if (sVal != string.Empty)
			{
				this._TemperatureSettings[0].LineColor = Color.FromName(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.TempValuePointStyle);
			if (sVal != string.Empty)
			{
				this._TemperatureSettings[0].PointType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.TempValuePointStyleSize);
			if (sVal != string.Empty)
			{
				this._TemperatureSettings[0].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.TempValueLineStyle);
			if (sVal != string.Empty)
			{
				this._TemperatureSettings[0].LineType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.TempValueMaxYValue);
			if (sVal != string.Empty)
			{
				if (Convert.ToDouble(sVal) > 0)
				{
					this._TemperatureSettings[0].MaxY = true;
					this._TemperatureSettings[0].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;

			}


			//RPM
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowRPMValue);
			// The RPM keys go to index 0 of _RPMSettings.
			if (sVal != string.Empty)
			{
				this._RPMSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.RPMValueLineColor);
			if (sVal != string.Empty)
			{
				this._RPMSettings[0].LineColor = Color.FromName(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.RPMValuePointStyle);
			if (sVal != string.Empty)
			{
				this._RPMSettings[0].PointType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.RPMValuePointStyleSize);
			if (sVal != string.Empty)
			{
				this._RPMSettings[0].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.RPMValueLineStyle);
			if (sVal != string.Empty)
			{
				this._RPMSettings[0].LineType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.RPMValueMaxYValue);
			if (sVal != string.Empty)
			{
				if (Convert.ToDouble(sVal) > 0)
				{
					this._RPMSettings[0].MaxY = true;
					this._RPMSettings[0].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;

			}

			//MFL
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowMFLValue);
			// The MFL keys go to index 0 of _MFLSettings.
			if (sVal != string.Empty)
			{
				this._MFLSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.MFLValueLineColor);
			if (sVal != string.Empty)
			{
				this._MFLSettings[0].LineColor = Color.FromName(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.MFLValuePointStyle);
			if (sVal != string.Empty)
			{
				this._MFLSettings[0].PointType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.MFLValuePointStyleSize);
			if (sVal != string.Empty)
			{
				this._MFLSettings[0].PointSize = Convert.ToInt32(sVal);
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.MFLValueLineStyle);
			if (sVal != string.Empty)
			{
				this._MFLSettings[0].LineType = sVal;
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.MFLValueMaxYValue);
			if (sVal != string.Empty)
			{
				if (Convert.ToDouble(sVal) > 0)
				{
					this._MFLSettings[0].MaxY = true;
					this._MFLSettings[0].MaxYValue = Convert.ToDouble(sVal);
				}
				sVal = string.Empty;

			}


			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowAlarms);
			if (sVal != string.Empty)
			{
				// Alarm and event visibility are plain integer flags mapped straight to
				// checkboxes. They are the last values loaded, so any exception earlier in the
				// method leaves both at their prior state.
				this.ucShowAlarm.Checked = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
			sVal = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowEvents);
			if (sVal != string.Empty)
			{
				this.ucShowEvents.Checked = Convert.ToBoolean(Convert.ToInt32(sVal));
				sVal = string.Empty;

			}
		}

    }
}
