/*
 * Fills the basic trending defaults form from stored configuration. LoadGraphSettings asks
 * _ConfigManager for one keyed setting at a time. Only when a non-empty string comes back does it
 * convert that string and write it to a form control or to an entry in a per-series settings
 * collection. The sections run in a fixed order: measurement limit, static trending colors, time
 * domain, frequency domain, initial/baseline graph, static trending axis options, per-series
 * styles for the US, LubeSense, accelerometer, humidity, temperature, RPM and MFL collections, and
 * finally the alarm and event toggles. A missing setting leaves the target with whatever value it
 * already held, so the method only overlays saved values and never clears anything. No try/catch
 * surrounds the conversions, so a stored string that fails to parse throws out of the method, and
 * every setting after it stays unloaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static UltraWave_Suite.SystemConfig.SysConfigBusinessLogic;
using Infragistics.Win.UltraWinGrid;
namespace UltraWave_Suite.SystemConfig
{
    public partial class frmBasicTrendingDefaults : Form
    {
        /// <summary>
        /// Before this runs, _ConfigManager, _GeneralSettings and _GraphSettings must be set, and
        /// the series collections must already hold an element at every index used below. That
        /// means indices 0 to 3 for _USSettings and _AcceleroSettings, 0 to 4 for
        /// _LubeSenseSettings, 0 to 1 for _HumiditySettings, and 0 for _TemperatureSettings,
        /// _RPMSettings and _MFLSettings. An index that is missing throws at the first block that
        /// touches it.
        /// </summary>
        private void LoadGraphSettings()
        {
            // sValue is the single scratch string that every block shares. Each block fetches into
            // it, compares it with string.Empty, and acts only on a difference. A null result
            // would not equal string.Empty, so it would pass this test and reach the conversion.
            string sValue = string.Empty;
            //static  trending sub routines
            //measurement setting
            sValue = _ConfigManager.RetrieveStaticTrendingDefaultSetting(_GeneralSettings, StaticTrendingDefaults.MeasureLimit_All);
            // For the all-measurements key, only the presence of a non-empty value matters; its
            // content is never read. The four measurement-limit keys are read in the order All,
            // Recent, DateRange, FromEvent. If more than one of them holds a value, each matching
            // option gets Checked set, and the last present key is the one checked last.
            if (sValue != string.Empty)
            {
                // Selecting this option is the only effect of the all-measurements key; no count
                // or range control is touched here.
                optAllMes.Checked = true;
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveStaticTrendingDefaultSetting(_GeneralSettings, StaticTrendingDefaults.MeasureLimit_Recent);
            if (sValue != string.Empty)
            {
                // The most-recent option carries a count as well as the selection, so both the
                // option and the number box are set from the same stored string.
                optMostRecent.Checked = true;
                // The count is stored as decimal text: "25" becomes 25. Text that is not an
                // integer, such as "25.0" or "abc", makes Convert.ToInt32 throw FormatException,
                // and the rest of the load does not run.
                txtMostResNumber.Value = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveStaticTrendingDefaultSetting(_GeneralSettings, StaticTrendingDefaults.MeasureLimit_DateRange);
            if (sValue != string.Empty)
            {
                // The date-range value holds two timestamps in one string, split at the first
                // comma, so the option is selected before the two pickers are filled.
                optDateRange.Checked = true;
                // The part before the first comma is the start time. For a value "A,B", IndexOf
                // returns the length of A, Substring(0, that) yields A, and Substring(that + 1)
                // yields B. Each part must match the pattern exactly, including a three-letter
                // month abbreviation that the null provider resolves through the current culture.
                // A value with no comma gives IndexOf -1, and Substring(0, -1) throws
                // ArgumentOutOfRangeException.
                dtpMesFrom.Value = DateTime.ParseExact(sValue.Substring(0, sValue.IndexOf(",")), "dd/MMM/yyyy HH:mm:ss", null);
                // Everything after the first comma becomes the end time. A second comma would
                // therefore stay inside this part and make the exact parse throw FormatException.
                dtpMesTo.Value = DateTime.ParseExact(sValue.Substring(sValue.IndexOf(",") + 1), "dd/MMM/yyyy HH:mm:ss", null);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveStaticTrendingDefaultSetting(_GeneralSettings, StaticTrendingDefaults.MeasureLimit_FromEvent);
            if (sValue != string.Empty)
            {
                // The from-event option stores an integer rather than a flag, so the event
                // selector is set alongside the option.
                optMesEvent.Checked = true;
                // The stored text is converted with Convert.ToInt32 before it is assigned to
                // ucEvents.Value, so only integer text loads without throwing.
                ucEvents.Value = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }
            /////graph settings
            sValue = _ConfigManager.RetrieveStaticTrendingDefaultSetting(_GeneralSettings, StaticTrendingDefaults.GraphBackGroundColor);
            // Static trending colors are stored as color names and rebuilt with Color.FromName, so
            // "Red" gives the known color Red. A name that is not a known color does not throw;
            // FromName returns a Color whose ARGB components are all zero, so a misspelled name
            // shows up as that color rather than as an error.
            if (sValue != string.Empty)
            {
                // The graph background picker receives the rebuilt Color directly. Its previous
                // value stays in place when the key is empty.
                this.ucpGraphBackground.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveStaticTrendingDefaultSetting(_GeneralSettings, StaticTrendingDefaults.GraphForeGroundColor);
            if (sValue != string.Empty)
            {
                // Same name-to-Color conversion for the graph foreground picker; it is independent
                // of the background key above.
                this.ucpGraphForeground.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveStaticTrendingDefaultSetting(_GeneralSettings, StaticTrendingDefaults.DeskBackGroundColor);
            if (sValue != string.Empty)
            {
                // The desk colors are a separate pair of keys from the graph colors, so each of
                // the four pickers can be loaded or left alone on its own.
                this.ucpDeskBackground.Value = Color.FromName(sValue );
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveStaticTrendingDefaultSetting(_GeneralSettings, StaticTrendingDefaults.DeskForeGroundColor);
            if (sValue != string.Empty)
            {
                // Desk foreground follows the same rule: a present name replaces the picker's
                // value, and an empty result leaves it untouched.
                this.ucpDeskForeground.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveStaticTrendingDefaultSetting(_GeneralSettings, StaticTrendingDefaults.EventColor);
            if (sValue != string.Empty)
            {
                // The event color picker is the last static trending default; the axis and series
                // options later come from _GraphSettings instead.
                this.ucpEventColor.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            //time domain
            sValue = _ConfigManager.RetrieveTimeDomainDefaultSetting(_GeneralSettings, GraphDomainDefaults.GraphBackGroundColor);
            // The time-domain section uses RetrieveTimeDomainDefaultSetting with
            // GraphDomainDefaults keys. The frequency-domain and initial/baseline sections reuse
            // these same keys, and the retrieval method called is what picks which graph's value
            // comes back.
            if (sValue != string.Empty)
            {
                // Same color-name rebuild as in the static trending section, aimed at the
                // time-domain graph background picker.
                this.ucpTimeDomainGraphBackground.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveTimeDomainDefaultSetting(_GeneralSettings, GraphDomainDefaults.GraphForeGroundColor);
            if (sValue != string.Empty)
            {
                // Time-domain graph foreground, loaded independently of the background.
                this.ucpTimeDomainGraphForeground.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveTimeDomainDefaultSetting(_GeneralSettings, GraphDomainDefaults.DeskBackGroundColor);
            if (sValue != string.Empty)
            {
                // Time-domain desk background. An unknown name gives the all-zero Color described
                // above rather than an exception.
                this.ucpTimeDomainDeskBackground.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveTimeDomainDefaultSetting(_GeneralSettings, GraphDomainDefaults.DeskForeGroundColor);
            if (sValue != string.Empty)
            {
                // Time-domain desk foreground, the last of the four area colors for this graph.
                this.ucpTimeDomainDeskForeground.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveTimeDomainDefaultSetting(_GeneralSettings, GraphDomainDefaults.Line1Color);
            if (sValue != string.Empty)
            {
                // Line1Color drives the curve color picker; the time-domain graph has only this
                // one line.
                this.ucpTimeDomainCurveColor.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveTimeDomainDefaultSetting(_GeneralSettings, GraphDomainDefaults.MaxYValue);
            // A stored maximum Y both switches the limit on and supplies its value. An empty
            // result leaves the check box and number as they were, so a check box that is already
            // on is not turned off here.
            if (sValue != string.Empty)
            {
                this.ucTimeDomainY.Checked = true;
                this.unTimeDomainY.Value = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }
            // Point style, point size and line style use the one-argument overload with no
            // _GeneralSettings. The same split between the two overloads repeats in the frequency
            // and initial/baseline sections.
            sValue = _ConfigManager.RetrieveTimeDomainDefaultSetting(GraphDomainDefaults.Line1PointStyle);
            if (sValue != string.Empty)
            {
                // The point style name is assigned to the control as a raw string with no check
                // here. Whether an unexpected name is accepted is up to the control.
                this.ucTimeDomainPointStyle.Value = sValue;
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveTimeDomainDefaultSetting(GraphDomainDefaults.Line1PointStyleSize);
            if (sValue != string.Empty)
            {
                // Point size is stored as integer text: "3" becomes 3 through Convert.ToInt32.
                // Non-integer text throws.
                this.nTimeDomainPointThikness.Value = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveTimeDomainDefaultSetting(GraphDomainDefaults.Line1Style);
            if (sValue != string.Empty)
            {
                // Line style is passed through as the stored string, like point style above.
                this.ucTimeDomainLineStyle.Value = sValue;
                sValue = string.Empty;
            }
            //freqdomain//////////////////////
            sValue = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(_GeneralSettings, GraphDomainDefaults.GraphBackGroundColor);
            // The frequency-domain section mirrors the time-domain one key for key, but calls
            // RetrieveFrequencyDomainDefaultSetting and writes to the ucpFreqDomain and FreqDomain
            // controls.
            if (sValue != string.Empty)
            {
                // Frequency-domain graph background, rebuilt from a color name.
                this.ucpFreqDomainGraphBackground.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(_GeneralSettings, GraphDomainDefaults.GraphForeGroundColor);
            if (sValue != string.Empty)
            {
                // Frequency-domain graph foreground; same rules as its time-domain counterpart.
                this.ucpFreqDomainGraphForeground.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(_GeneralSettings, GraphDomainDefaults.DeskBackGroundColor);
            if (sValue != string.Empty)
            {
                // Frequency-domain desk background.
                this.ucpFreqDomainDeskBackground.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(_GeneralSettings, GraphDomainDefaults.DeskForeGroundColor);
            if (sValue != string.Empty)
            {
                // Frequency-domain desk foreground.
                this.ucpFreqDomainDeskForeground.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(_GeneralSettings, GraphDomainDefaults.Line1Color);
            if (sValue != string.Empty)
            {
                // Line1Color again selects the single curve color, here for the frequency-domain
                // graph.
                this.ucpFreqDomainCurveColor.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(_GeneralSettings, GraphDomainDefaults.MaxYValue);
            if (sValue != string.Empty)
            {
                // As in the time-domain section, a present maximum Y checks the limit box, and
                // absence never unchecks it.
                this.ucFreqDomainY.Checked = true;
                // The same culture-sensitive double parse applies here, so "12.5" can load as 125
                // under a culture whose decimal mark is a comma.
                unFreqDomainY.Value = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }
            // The one-argument overload again supplies the point style, point size and line style
            // for the frequency graph.
            sValue = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(GraphDomainDefaults.Line1PointStyle);
            if (sValue != string.Empty)
            {
                // The frequency graph's point style is stored as a raw string, as for time domain.
                this.ucFreqDomainPointStyle.Value = sValue;
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(GraphDomainDefaults.Line1PointStyleSize);
            if (sValue != string.Empty)
            {
                // The frequency graph's point size is integer text converted with Convert.ToInt32.
                this.nFreqDomainPointThikness.Value = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveFrequencyDomainDefaultSetting(GraphDomainDefaults.Line1Style);
            if (sValue != string.Empty)
            {
                // The frequency graph's line style is a raw string passed straight to the control.
                this.ucFreqDomainLineStyle.Value = sValue;
                sValue = string.Empty;
            }
            //initial base
            sValue = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(_GeneralSettings, GraphDomainDefaults.GraphBackGroundColor);
            // The initial/baseline graph has two lines. After the four area colors, Line1 keys
            // feed the Initial controls and Line2 keys feed the Base controls.
            if (sValue != string.Empty)
            {
                // Initial/baseline graph background color.
                this.ucpInitialBaseLineGraphBackground.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(_GeneralSettings, GraphDomainDefaults.GraphForeGroundColor);
            if (sValue != string.Empty)
            {
                // Initial/baseline graph foreground color.
                this.ucpInitialBaseLineGraphForeground.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(_GeneralSettings, GraphDomainDefaults.DeskBackGroundColor);
            if (sValue != string.Empty)
            {
                // Initial/baseline desk background color.
                this.ucpInitialBaseLineDeskBackground.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(_GeneralSettings, GraphDomainDefaults.DeskForeGroundColor);
            if (sValue != string.Empty)
            {
                // Initial/baseline desk foreground color.
                this.ucpInitialBaseLineDeskForeground.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(_GeneralSettings, GraphDomainDefaults.Line1Color);
            if (sValue != string.Empty)
            {
                // Line1Color feeds ucpInitialLineColor, tying key Line1 to the initial line.
                this.ucpInitialLineColor.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(_GeneralSettings, GraphDomainDefaults.Line2Color);
            if (sValue != string.Empty)
            {
                // Line2Color feeds ucpBaseLineColor. This is the only section so far that reads a
                // Line2 key.
                this.ucpBaseLineColor.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(_GeneralSettings, GraphDomainDefaults.MaxYValue);
            if (sValue != string.Empty)
            {
                // A single maximum Y serves both lines of this graph. It is set only when stored
                // and is never cleared here.
                this.ucInitialBaseLineY.Checked = true;
                unInitialBaseLineY.Value = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }
            //line1
            sValue = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.Line1PointStyle);
            // Line1 point style, size and line style go to the Initial controls through the
            // one-argument overload.
            if (sValue != string.Empty)
            {
                this.ucInitialPointStyle.Value = sValue;
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.Line1PointStyleSize);
            if (sValue != string.Empty)
            {
                // Initial point size is integer text, for example "4" becomes 4.
                this.nInitialPointThikness.Value = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.Line1Style);
            if (sValue != string.Empty)
            {
                // Initial line style is a raw string assigned to the control.
                this.ucInitialLineStyle.Value = sValue;
                sValue = string.Empty;
            }
            //line2
            sValue = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.Line2PointStyle);
            // Line2 keys mirror the Line1 block above but write to the Base controls.
            if (sValue != string.Empty)
            {
                this.ucBasePointStyle.Value = sValue;
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.Line2PointStyleSize);
            if (sValue != string.Empty)
            {
                // Base point size is converted with Convert.ToInt32, so "4" gives 4 and
                // non-integer text throws.
                this.nBasePointThikness.Value = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveInitialBaseLineDefaultSetting(GraphDomainDefaults.Line2Style);
            if (sValue != string.Empty)
            {
                // Base line style is a raw string, the last initial/baseline setting.
                this.ucBaseLineStyle.Value = sValue;
                sValue = string.Empty;
            }

            /////static trending graph settings
            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(_GraphSettings, StaticTrendingGraphSettings.AxisLineColor);
            // From here the static trending graph options are read from _GraphSettings rather than
            // _GeneralSettings. AxisLineColor is rebuilt from its color name into ucpXLineColor.
            if (sValue != string.Empty)
            {
                this.ucpXLineColor.Value = Color.FromName(sValue);
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(_GraphSettings, StaticTrendingGraphSettings.XAxisThikness_PointType);
            if (sValue != string.Empty)
                sValue = string.Empty;
            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(_GraphSettings, StaticTrendingGraphSettings.XAxisStyle);
            if (sValue != string.Empty)
                sValue = string.Empty;
            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(_GraphSettings, StaticTrendingGraphSettings.XAxisShowGridLines);
            // Show flags are stored as integer text and go through Convert.ToInt32 and then
            // Convert.ToBoolean. "0" gives false; "1", "-1" or "2" give true. Text such as "True"
            // throws FormatException, because the integer conversion runs first.
            if (sValue != string.Empty)
            {
                // The stored X-axis grid-line flag sets ucXMajorGrid.
                this.ucXMajorGrid.Checked = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(_GraphSettings, StaticTrendingGraphSettings.YAxisShowGridLines);
            if (sValue != string.Empty)
            {
                // The stored Y-axis grid-line flag sets ucXMinorGrid, using the same
                // integer-to-boolean rule.
                this.ucXMinorGrid.Checked = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }
            // The per-series sections start here. Each series reads six keys in a fixed order
            // (show, line color, point style, point size, line style, maximum Y) through the
            // one-argument overload. The values go into an element of a settings collection field
            // rather than into a control, and for _USSettings the key prefixes USRMS, USMaxRMS,
            // USRealPeak and USCrestFact map to indices 0, 1, 2 and 3.
            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowUSRMS);
            if (sValue != string.Empty)
            {
                // Index 0 of _USSettings takes the RMS show flag, using the same "0" gives false,
                // nonzero gives true rule as the grid flags.
                _USSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRMSLineColor);
            if (sValue != string.Empty)
            {
                // The series line color is rebuilt from its stored name, the same way as the graph
                // colors above.
                _USSettings[0].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRMSPointStyle);
            if (sValue != string.Empty)
            {
                // Point type is stored as the raw style string, not converted.
                _USSettings[0].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRMSPointStyleSize);
            if (sValue != string.Empty)
            {
                // Point size becomes an int: "2" gives 2.
                _USSettings[0].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRMSLineStyle);
            if (sValue != string.Empty)
            {
                // Line type is kept as the raw stored string.
                _USSettings[0].LineType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRMSMaxYValue);
            if (sValue != string.Empty)
            {
                // A stored maximum Y sets both MaxY and MaxYValue. With no stored value both
                // fields keep what they had, so MaxY is never reset to false here.
                _USSettings[0].MaxY = true;
                // This is the culture-sensitive double parse again; the same text can give
                // different numbers under different cultures.
                _USSettings[0].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowUSMaxRMS);
            if (sValue != string.Empty)
            {
                // Index 1 of _USSettings receives the MaxRMS keys, which follow the same six-key
                // pattern.
                _USSettings[1].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USMaxRMSLineColor);
            if (sValue != string.Empty)
            {
                // MaxRMS line color, rebuilt from its name.
                _USSettings[1].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USMaxRMSPointStyle);
            if (sValue != string.Empty)
            {
                _USSettings[1].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USMaxRMSPointStyleSize);
            if (sValue != string.Empty)
            {
                // MaxRMS point size, converted from integer text.
                _USSettings[1].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USMaxRMSLineStyle);
            if (sValue != string.Empty)
            {
                _USSettings[1].LineType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USMaxRMSMaxYValue);
            if (sValue != string.Empty)
            {
                // MaxRMS maximum Y; presence alone turns the limit on.
                _USSettings[1].MaxY = true;
                _USSettings[1].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowUSRealPeak);
            if (sValue != string.Empty)
            {
                // Index 2 of _USSettings holds the RealPeak series.
                _USSettings[2].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRealPeakLineColor);
            if (sValue != string.Empty)
            {
                // RealPeak line color.
                _USSettings[2].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRealPeakPointStyle);
            if (sValue != string.Empty)
            {
                _USSettings[2].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRealPeakPointStyleSize);
            if (sValue != string.Empty)
            {
                // RealPeak point size.
                _USSettings[2].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRealPeakLineStyle);
            if (sValue != string.Empty)
            {
                _USSettings[2].LineType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USRealPeakMaxYValue);
            if (sValue != string.Empty)
            {
                // RealPeak maximum Y. Both MaxY and MaxYValue change together and only when a
                // value is stored.
                _USSettings[2].MaxY = true;
                _USSettings[2].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowUSCrestFact);
            if (sValue != string.Empty)
            {
                // Index 3 of _USSettings is the CrestFact series, the last US entry, so
                // _USSettings needs at least four elements.
                _USSettings[3].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USCrestFactLineColor);
            if (sValue != string.Empty)
            {
                // CrestFact line color.
                _USSettings[3].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USCrestFactPointStyle);
            if (sValue != string.Empty)
            {
                _USSettings[3].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USCrestFactPointStyleSize);
            if (sValue != string.Empty)
            {
                // CrestFact point size.
                _USSettings[3].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USCrestFactLineStyle);
            if (sValue != string.Empty)
            {
                _USSettings[3].LineType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.USCrestFacMaxYValue);
            // The CrestFact maximum Y key is spelled USCrestFacMaxYValue in the settings keys. A
            // present value sets MaxY and its double value.
            if (sValue != string.Empty)
            {
                _USSettings[3].MaxY = true;
                _USSettings[3].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowLubeSenseRMS);
            if (sValue != string.Empty)
            {
                // _LubeSenseSettings uses five entries: RMS at 0, MaxRMS at 1, RealPeak at 2,
                // CrestFact at 3 and GreaseQty at 4. Each reads the same six keys as the US
                // series.
                _LubeSenseSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRMSLineColor);
            if (sValue != string.Empty)
            {
                // LubeSense RMS line color from its name.
                _LubeSenseSettings[0].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRMSPointStyle);
            if (sValue != string.Empty)
            {
                _LubeSenseSettings[0].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRMSPointStyleSize);
            if (sValue != string.Empty)
            {
                // LubeSense RMS point size as an int.
                _LubeSenseSettings[0].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRMSLineStyle);
            if (sValue != string.Empty)
            {
                _LubeSenseSettings[0].LineType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRMSMaxYValue);
            if (sValue != string.Empty)
            {
                // LubeSense RMS maximum Y. Absence leaves MaxY as it was.
                _LubeSenseSettings[0].MaxY = true;
                _LubeSenseSettings[0].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowLubeSenseMaxRMS);
            if (sValue != string.Empty)
            {
                // Index 1 holds the LubeSense MaxRMS show flag, parsed as integer text and then
                // turned into a boolean.
                _LubeSenseSettings[1].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseMaxRMSLineColor);
            if (sValue != string.Empty)
            {
                // LubeSense MaxRMS line color.
                _LubeSenseSettings[1].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseMaxRMSPointStyle);
            if (sValue != string.Empty)
            {
                _LubeSenseSettings[1].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseMaxRMSPointStyleSize);
            if (sValue != string.Empty)
            {
                // LubeSense MaxRMS point size.
                _LubeSenseSettings[1].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseMaxRMSLineStyle);
            if (sValue != string.Empty)
            {
                _LubeSenseSettings[1].LineType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseMaxRMSMaxYValue);
            if (sValue != string.Empty)
            {
                // LubeSense MaxRMS maximum Y.
                _LubeSenseSettings[1].MaxY = true;
                _LubeSenseSettings[1].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowLubeSenseRealPeak);
            if (sValue != string.Empty)
            {
                // Index 2 holds the LubeSense RealPeak series.
                _LubeSenseSettings[2].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRealPeakLineColor);
            if (sValue != string.Empty)
            {
                // LubeSense RealPeak line color.
                _LubeSenseSettings[2].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRealPeakPointStyle);
            if (sValue != string.Empty)
            {
                _LubeSenseSettings[2].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRealPeakPointStyleSize);
            if (sValue != string.Empty)
            {
                // LubeSense RealPeak point size.
                _LubeSenseSettings[2].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRealPeakLineStyle);
            if (sValue != string.Empty)
            {
                _LubeSenseSettings[2].LineType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseRealPeakMaxYValue);
            if (sValue != string.Empty)
            {
                // LubeSense RealPeak maximum Y.
                _LubeSenseSettings[2].MaxY = true;
                _LubeSenseSettings[2].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowLubeSenseCrestFact);
            if (sValue != string.Empty)
            {
                // Index 3 holds the LubeSense CrestFact series.
                _LubeSenseSettings[3].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseCrestFactLineColor);
            if (sValue != string.Empty)
            {
                // LubeSense CrestFact line color.
                _LubeSenseSettings[3].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseCrestFactPointStyle);
            if (sValue != string.Empty)
            {
                _LubeSenseSettings[3].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseCrestFactPointStyleSize);
            if (sValue != string.Empty)
            {
                // LubeSense CrestFact point size.
                _LubeSenseSettings[3].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseCrestFactLineStyle);
            if (sValue != string.Empty)
            {
                _LubeSenseSettings[3].LineType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseCrestFacMaxYValue);
            // The key LubeSenseCrestFacMaxYValue uses the same shortened spelling as the US one. A
            // present value turns the limit on.
            if (sValue != string.Empty)
            {
                _LubeSenseSettings[3].MaxY = true;
                _LubeSenseSettings[3].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowLubeSenseGreaseQty);
            if (sValue != string.Empty)
            {
                // Index 4, the GreaseQty series, is the highest index touched in any collection
                // here, so _LubeSenseSettings needs at least five elements.
                _LubeSenseSettings[4].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseGreaseQtyLineColor);
            if (sValue != string.Empty)
            {
                // GreaseQty line color.
                _LubeSenseSettings[4].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseGreaseQtyPointStyle);
            if (sValue != string.Empty)
            {
                _LubeSenseSettings[4].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseGreaseQtyPointStyleSize);
            if (sValue != string.Empty)
            {
                // GreaseQty point size.
                _LubeSenseSettings[4].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseGreaseQtyLineStyle);
            if (sValue != string.Empty)
            {
                _LubeSenseSettings[4].LineType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.LubeSenseGreaseQtyMaxYValue);
            if (sValue != string.Empty)
            {
                // GreaseQty maximum Y, the last LubeSense setting.
                _LubeSenseSettings[4].MaxY = true;
                _LubeSenseSettings[4].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowVibAccRMS);
            if (sValue != string.Empty)
            {
                // _AcceleroSettings covers four vibration series: VibAccRMS at 0, VibPeak at 1,
                // VibCrestFact at 2 and VibVeloRMS at 3.
                _AcceleroSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibAccRMSLineColor);
            if (sValue != string.Empty)
            {
                // VibAccRMS line color from its name.
                _AcceleroSettings[0].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibAccRMSPointStyle);
            if (sValue != string.Empty)
            {
                _AcceleroSettings[0].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibAccRMSPointStyleSize);
            if (sValue != string.Empty)
            {
                // VibAccRMS point size.
                _AcceleroSettings[0].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibAccRMSLineStyle);
            if (sValue != string.Empty)
            {
                _AcceleroSettings[0].LineType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibAccRMSMaxYValue);
            if (sValue != string.Empty)
            {
                // VibAccRMS maximum Y.
                _AcceleroSettings[0].MaxY = true;
                _AcceleroSettings[0].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowVibPeak);
            if (sValue != string.Empty)
            {
                // Index 1 takes the VibPeak show flag.
                _AcceleroSettings[1].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibPeakLineColor);
            if (sValue != string.Empty)
            {
                // VibPeak line color.
                _AcceleroSettings[1].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibPeakPointStyle);
            if (sValue != string.Empty)
            {
                _AcceleroSettings[1].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibPeakPointStyleSize);
            if (sValue != string.Empty)
            {
                // VibPeak point size.
                _AcceleroSettings[1].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibPeakLineStyle);
            if (sValue != string.Empty)
            {
                _AcceleroSettings[1].LineType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibPeakMaxYValue);
            if (sValue != string.Empty)
            {
                // VibPeak maximum Y.
                _AcceleroSettings[1].MaxY = true;
                _AcceleroSettings[1].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowVibCrestFact);
            if (sValue != string.Empty)
            {
                // Index 2 takes the VibCrestFact show flag.
                _AcceleroSettings[2].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibCrestFactLineColor);
            if (sValue != string.Empty)
            {
                // VibCrestFact line color.
                _AcceleroSettings[2].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibCrestFactPointStyle);
            if (sValue != string.Empty)
            {
                _AcceleroSettings[2].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibCrestFactPointStyleSize);
            if (sValue != string.Empty)
            {
                // VibCrestFact point size.
                _AcceleroSettings[2].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibCrestFactLineStyle);
            if (sValue != string.Empty)
            {
                _AcceleroSettings[2].LineType = sValue;
                sValue = string.Empty;
            }

            // The maximum Y key for this series is VibCrestFacMaxYValue, shortened like the other
            // crest keys.
            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibCrestFacMaxYValue);
            if (sValue != string.Empty)
            {
                _AcceleroSettings[2].MaxY = true;
                _AcceleroSettings[2].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowVibVeloRMS);
            if (sValue != string.Empty)
            {
                // Index 3, VibVeloRMS, is the last accelerometer entry, so _AcceleroSettings needs
                // at least four elements.
                _AcceleroSettings[3].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibVeloRMSLineColor);
            if (sValue != string.Empty)
            {
                // VibVeloRMS line color.
                _AcceleroSettings[3].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibVeloRMSPointStyle);
            if (sValue != string.Empty)
            {
                _AcceleroSettings[3].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibVeloRMSPointStyleSize);
            if (sValue != string.Empty)
            {
                // VibVeloRMS point size.
                _AcceleroSettings[3].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibVeloRMSLineStyle);
            if (sValue != string.Empty)
            {
                _AcceleroSettings[3].LineType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.VibVeloRMSMaxYValue);
            if (sValue != string.Empty)
            {
                // VibVeloRMS maximum Y.
                _AcceleroSettings[3].MaxY = true;
                _AcceleroSettings[3].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowHumidityRelValue);
            if (sValue != string.Empty)
            {
                // _HumiditySettings has two entries: the relative value at 0 and the dry
                // temperature value at 1.
                _HumiditySettings[0].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityRelValueLineColor);
            if (sValue != string.Empty)
            {
                // Humidity relative value line color.
                _HumiditySettings[0].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityRelValuePointStyle);
            if (sValue != string.Empty)
            {
                _HumiditySettings[0].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityRelValuePointStyleSize);
            if (sValue != string.Empty)
            {
                // Humidity relative value point size.
                _HumiditySettings[0].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityRelValueLineStyle);
            if (sValue != string.Empty)
            {
                _HumiditySettings[0].LineType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityRelValueMaxYValue);
            if (sValue != string.Empty)
            {
                // Humidity relative value maximum Y.
                _HumiditySettings[0].MaxY = true;
                _HumiditySettings[0].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowHumidityDryTempValue);
            if (sValue != string.Empty)
            {
                // Index 1 takes the dry temperature show flag.
                _HumiditySettings[1].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityDryTempValueLineColor);
            if (sValue != string.Empty)
            {
                // Dry temperature line color.
                _HumiditySettings[1].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityDryTempValuePointStyle);
            if (sValue != string.Empty)
            {
                _HumiditySettings[1].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityDryTempValuePointStyleSize);
            if (sValue != string.Empty)
            {
                // Dry temperature point size.
                _HumiditySettings[1].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityDryTempValueLineStyle);
            if (sValue != string.Empty)
            {
                _HumiditySettings[1].LineType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.HumidityDryTempValueMaxYValue);
            if (sValue != string.Empty)
            {
                // Dry temperature maximum Y, the last humidity setting.
                _HumiditySettings[1].MaxY = true;
                _HumiditySettings[1].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowTempValue);
            if (sValue != string.Empty)
            {
                // The temperature, RPM and MFL collections each use only index 0, so one element
                // is enough for each of them.
                _TemperatureSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.TempValueLineColor);
            if (sValue != string.Empty)
            {
                // Temperature line color.
                _TemperatureSettings[0].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.TempValuePointStyle);
            if (sValue != string.Empty)
            {
                _TemperatureSettings[0].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.TempValuePointStyleSize);
            if (sValue != string.Empty)
            {
                // Temperature point size.
                _TemperatureSettings[0].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.TempValueLineStyle);
            if (sValue != string.Empty)
            {
                _TemperatureSettings[0].LineType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.TempValueMaxYValue);
            if (sValue != string.Empty)
            {
                // Temperature maximum Y.
                _TemperatureSettings[0].MaxY = true;
                _TemperatureSettings[0].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowRPMValue);
            if (sValue != string.Empty)
            {
                // The RPM series has a single entry at index 0.
                _RPMSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.RPMValueLineColor);
            if (sValue != string.Empty)
            {
                // RPM line color.
                _RPMSettings[0].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.RPMValuePointStyle);
            if (sValue != string.Empty)
            {
                _RPMSettings[0].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.RPMValuePointStyleSize);
            if (sValue != string.Empty)
            {
                // RPM point size.
                _RPMSettings[0].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.RPMValueLineStyle);
            if (sValue != string.Empty)
            {
                _RPMSettings[0].LineType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.RPMValueMaxYValue);
            if (sValue != string.Empty)
            {
                // RPM maximum Y.
                _RPMSettings[0].MaxY = true;
                _RPMSettings[0].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.ShowMFLValue);
            if (sValue != string.Empty)
            {
                // The MFL series, also a single entry at index 0, is the last per-series block.
                _MFLSettings[0].Show = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.MFLValueLineColor);
            if (sValue != string.Empty)
            {
                // MFL line color.
                _MFLSettings[0].LineColor = Color.FromName(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.MFLValuePointStyle);
            if (sValue != string.Empty)
            {
                _MFLSettings[0].PointType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.MFLValuePointStyleSize);
            if (sValue != string.Empty)
            {
                // MFL point size.
                _MFLSettings[0].PointSize = Convert.ToInt32(sValue);
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.MFLValueLineStyle);
            if (sValue != string.Empty)
            {
                _MFLSettings[0].LineType = sValue;
                sValue = string.Empty;
            }

            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(StaticTrendingGraphSettings.MFLValueMaxYValue);
            if (sValue != string.Empty)
            {
                // MFL maximum Y, which ends the per-series loading.
                _MFLSettings[0].MaxY = true;
                _MFLSettings[0].MaxYValue = Convert.ToDouble(sValue);
                sValue = string.Empty;
            }

            // The last two options return to the two-argument overload with _GraphSettings and
            // drive check boxes directly, using the integer-to-boolean rule: "0" unchecks, any
            // other integer checks.
            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(_GraphSettings, StaticTrendingGraphSettings.ShowAlarms);
            if (sValue != string.Empty)
            {
                // Unlike the maximum Y blocks, a stored show-alarms value can uncheck the box as
                // well as check it.
                this.ucShowAlarm.Checked = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }
            sValue = _ConfigManager.RetrieveStaticTrendingGraphSetting(_GraphSettings, StaticTrendingGraphSettings.ShowEvents);
            if (sValue != string.Empty)
            {
                // The show-events flag follows the same rule. It is the last setting loaded, so
                // any exception earlier in the method leaves it unloaded.
                this.ucShowEvents.Checked = Convert.ToBoolean(Convert.ToInt32(sValue));
                sValue = string.Empty;
            }
        }
    }
}
