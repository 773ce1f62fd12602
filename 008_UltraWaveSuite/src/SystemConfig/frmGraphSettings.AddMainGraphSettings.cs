/*
 * Turns the form's trend graph settings into SysConfig key and text pairs for the main
 * static-trending graph, and appends them to a list the caller passes in. The settings are read by
 * position from the ultrasound, LubeSense, accelerometer and humidity collections, then from the
 * temperature, RPM and MFL collections. Each value is converted to text on the way, with an empty
 * text standing for "no maximum". Last come the alarm and event checkboxes. The method only builds
 * the list; storing it or applying it is up to the code that called it.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using Npgsql;
using Infragistics.Win.UltraWinGrid;

namespace UltraWave_Suite.SystemConfig
{
    public partial class frmGraphSettings : Form
    {
        #region Private Methods
        /// <summary>
        /// Appends one entry per main-graph display option to the caller's list and never clears
        /// it, so calling this twice on the same list stores every key twice. Each series adds
        /// exactly six entries in a fixed order: show flag, line colour, point style, point size,
        /// line style, axis maximum. That is 18 series times 6, or 108 entries, plus the alarm and
        /// event flags, for 110 entries in all. Every entry uses the StaticTrending_MainGraph type,
        /// so the second argument is the only thing that tells the entries apart.
        /// </summary>
        private void AddMainGraphSettings(List<SysConfig> _Settings)
        {
            // This variable is reused for every entry. Each Add stores the reference it holds at
            // that moment, and the next line points the variable at a new SysConfig, so entries
            // already added are never changed.
            SysConfig SettingColumn = null;

            //US RMS
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowUSRMS, Convert.ToInt32(_USSettings[0].Show).ToString());
            // The show flag is always the first of the six entries in a series. If the list was
            // empty on entry, this is entry 0 and each later series starts six entries further on:
            // US Max RMS at 6, Real Peak at 12, and so on. A hidden trace still writes all six
            // keys, so its colour and styles are kept while it is switched off.
            _Settings.Add(SettingColumn);
            // Color.Name gives a named colour's name, such as "Red". For a colour that is not a
            // known colour, it gives the ARGB value as eight hex digits. Both forms can end up
            // stored here.
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSLineColor, _USSettings[0].LineColor.Name);
            // The colour is the second entry. The text stored here is one of the two Color.Name
            // forms, so the code that reads it must accept both a colour name and a hex ARGB
            // string when it builds the colour again.
            _Settings.Add(SettingColumn);
            // PointType is passed as it stands, without conversion, so its text is stored exactly
            // as the grid holds it.
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSPointStyle, _USSettings[0].PointType);
            // The point style is the third entry of every series. It sits between the colour and
            // the size, and the same order is used in every block below.
            _Settings.Add(SettingColumn);
            // PointSize is turned into text with the default ToString, so a reader has to parse it
            // back into the same numeric type.
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSPointStyleSize, _USSettings[0].PointSize.ToString());
            // The point size is the fourth entry. It is written even when the trace is hidden, so
            // switching the trace back on later brings back the size that was saved.
            _Settings.Add(SettingColumn);
            // LineType is stored as given. Whatever reads it has to match it against the same set
            // of line-style names.
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSLineStyle, _USSettings[0].LineType);
            // The line style is the fifth entry, just before the maximum. This is the last of the
            // five keys that are written the same way whatever the series flags are.
            _Settings.Add(SettingColumn);
            // The maximum entry is written whether or not a limit is enabled. When the limit is
            // off, an empty string is stored under the same key. The key is therefore always
            // present, and any limit saved earlier is replaced. Whatever reads this key back has
            // to treat an empty value as "no maximum", not try to parse it as a number.
            if (_USSettings[0].MaxY)
            {
                // MaxYValue.ToString() with no format uses the current culture. For example, 12.5
                // is written as "12,5" under a comma-decimal culture. Reading it back under a
                // different culture will not produce the same number.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSMaxYValue, _USSettings[0].MaxYValue.ToString());
            }
            else
            {
                // An empty value means no fixed maximum. Removing this branch would leave the key
                // out of the list, and a limit saved earlier would stay in force.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSMaxYValue, "");
            }
            // This one Add covers both branches above, so exactly one maximum entry is added per
            // series.
            _Settings.Add(SettingColumn);

            //US Max RMS
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowUSMaxRMS, Convert.ToInt32(_USSettings[1].Show).ToString());
            // Max RMS is read from position 1 of _USSettings and saved under the USMaxRMS keys.
            // The position and the key prefix have to be kept in step. If the index were changed
            // here but not the keys, one trace's settings would be saved under another trace's
            // names.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSLineColor, _USSettings[1].LineColor.Name);
            // The Max RMS colour text, stored in the same name-or-hex form as the RMS colour
            // above.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSPointStyle, _USSettings[1].PointType);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSPointStyleSize, _USSettings[1].PointSize.ToString());
            // The point size for Max RMS is converted to text the same way as for US RMS, so one
            // parser reads both.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSLineStyle, _USSettings[1].LineType);
            _Settings.Add(SettingColumn);
            // This follows the same rule as the RMS maximum: an empty string when the limit is
            // off, otherwise the value in the current culture.
            if (_USSettings[1].MaxY)
            {
                // A limit of zero is still stored as text, because MaxYValue 0 with MaxY on
                // becomes "0". A reader then sees a fixed maximum of zero, not "no maximum"; only
                // the empty text means the limit is off. In frmBasicTrendingDefaults, MaxYChanged
                // also compares the editor's number with ToString() against text like this, so
                // both sides format it the same way.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSMaxYValue, _USSettings[1].MaxYValue.ToString());
            }
            else
            {
                // The on/off state of the limit has no key of its own; it is carried only by
                // whether this text is empty. When MaxY is false, any MaxYValue in the settings
                // object is therefore dropped and cannot be saved for later use.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSMaxYValue, "");
            }
            // As with every maximum, exactly one entry is added here whichever branch ran.
            _Settings.Add(SettingColumn);

            // US Real Peak
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowUSRealPeak, Convert.ToInt32(_USSettings[2].Show).ToString());
            // Real Peak comes from position 2 of _USSettings. Its six entries take offsets 12 to
            // 17 when the list started empty.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakLineColor, _USSettings[2].LineColor.Name);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakPointStyle, _USSettings[2].PointType);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakPointStyleSize, _USSettings[2].PointSize.ToString());
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakLineStyle, _USSettings[2].LineType);
            _Settings.Add(SettingColumn);
            // Same maximum rule applied to Real Peak, position 2 of _USSettings.
            if (_USSettings[2].MaxY)
            {
                // With the limit on, a value such as 250 is saved as "250" under
                // USRealPeakMaxYValue.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakMaxYValue, _USSettings[2].MaxYValue.ToString());
            }
            else
            {
                // With the limit off, the same key gets the empty text, so a Real Peak limit
                // stored earlier is replaced rather than kept.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakMaxYValue, "");
            }
            // After this Add the Real Peak block is complete, so the list has grown by 18 entries
            // since the method started.
            _Settings.Add(SettingColumn);

            //US Crest Factor
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowUSCrestFact, Convert.ToInt32(_USSettings[3].Show).ToString());
            // Crest factor reads position 3, the highest US position used, so _USSettings must
            // hold at least four entries. Entries are appended one at a time, so if a read fails
            // partway, the entries already added stay in the caller's list.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactLineColor, _USSettings[3].LineColor.Name);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactPointStyle, _USSettings[3].PointType);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactPointStyleSize, _USSettings[3].PointSize.ToString());
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactLineStyle, _USSettings[3].LineType);
            _Settings.Add(SettingColumn);
            // This test only picks the text for the crest-factor maximum. The key in both branches
            // is the same USCrestFacMaxYValue.
            if (_USSettings[3].MaxY)
            {
                // The key name here is spelled USCrestFacMaxYValue, unlike the other crest-factor
                // keys. It must stay exactly as SysConfigBusinessLogic defines it, or the value is
                // stored under a key the reader does not look for.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFacMaxYValue, _USSettings[3].MaxYValue.ToString());
            }
            else
            {
                // Both branches write to the one CrestFac key, so the empty text overwrites a
                // limit stored there earlier.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFacMaxYValue, "");
            }
            // This completes the four US series, 24 entries, before the LubeSense block begins.
            _Settings.Add(SettingColumn);

            //LubeSense RMS
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowLubeSenseRMS, Convert.ToInt32(_LubeSenseSettings[0].Show).ToString());
            // LubeSense uses positions 0 to 4, so _LubeSenseSettings needs at least five entries,
            // one more than the US collection. Its RMS block starts at offset 24 when the list was
            // empty.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSLineColor, _LubeSenseSettings[0].LineColor.Name);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSPointStyle, _LubeSenseSettings[0].PointType);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSPointStyleSize, _LubeSenseSettings[0].PointSize.ToString());
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSLineStyle, _LubeSenseSettings[0].LineType);
            _Settings.Add(SettingColumn);
            // An empty string is stored when no LubeSense RMS limit is set, so the key is always
            // written.
            if (_LubeSenseSettings[0].MaxY)
            {
                // The LubeSense RMS limit is converted to text in the same way as the US limits,
                // so every maximum key uses one format.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSMaxYValue, _LubeSenseSettings[0].MaxYValue.ToString());
            }
            else
            {
                // The empty text here turns off any LubeSense RMS limit stored earlier.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSMaxYValue, "");
            }
            // One maximum entry per series, so LubeSense RMS ends at offset 29.
            _Settings.Add(SettingColumn);

            //LubeSense Max RMS
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowLubeSenseMaxRMS, Convert.ToInt32(_LubeSenseSettings[1].Show).ToString());
            // Max RMS is position 1 of _LubeSenseSettings, written under the LubeSenseMaxRMS keys
            // in the usual six-entry order.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSLineColor, _LubeSenseSettings[1].LineColor.Name);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSPointStyle, _LubeSenseSettings[1].PointType);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSPointStyleSize, _LubeSenseSettings[1].PointSize.ToString());
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSLineStyle, _LubeSenseSettings[1].LineType);
            _Settings.Add(SettingColumn);
            // Same maximum rule for position 1 of _LubeSenseSettings.
            if (_LubeSenseSettings[1].MaxY)
            {
                // A limit is stored as its number's text only when MaxY is set on this entry.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSMaxYValue, _LubeSenseSettings[1].MaxYValue.ToString());
            }
            else
            {
                // An empty text makes the reader treat LubeSense Max RMS as having no fixed
                // maximum.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSMaxYValue, "");
            }
            // This Add closes the LubeSense Max RMS block at offset 35.
            _Settings.Add(SettingColumn);

            //LubeSense Real Peak
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowLubeSenseRealPeak, Convert.ToInt32(_LubeSenseSettings[2].Show).ToString());
            // Real Peak is position 2 of _LubeSenseSettings, matching the US layout, where Real
            // Peak is also position 2.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakLineColor, _LubeSenseSettings[2].LineColor.Name);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakPointStyle, _LubeSenseSettings[2].PointType);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakPointStyleSize, _LubeSenseSettings[2].PointSize.ToString());
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakLineStyle, _LubeSenseSettings[2].LineType);
            _Settings.Add(SettingColumn);
            // Same maximum rule for position 2 of _LubeSenseSettings.
            if (_LubeSenseSettings[2].MaxY)
            {
                // The Real Peak limit text for LubeSense, written only when MaxY is on.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakMaxYValue, _LubeSenseSettings[2].MaxYValue.ToString());
            }
            else
            {
                // The empty text for an unset LubeSense Real Peak limit, under the same key as the
                // branch above.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakMaxYValue, "");
            }
            // This completes the LubeSense Real Peak block at offset 41.
            _Settings.Add(SettingColumn);

            //LubeSense Crest Factor
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowLubeSenseCrestFact, Convert.ToInt32(_LubeSenseSettings[3].Show).ToString());
            // Crest factor is position 3 of _LubeSenseSettings. Its colour, style and size keys
            // use the CrestFact spelling, while its maximum key below uses CrestFac.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactLineColor, _LubeSenseSettings[3].LineColor.Name);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactPointStyle, _LubeSenseSettings[3].PointType);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactPointStyleSize, _LubeSenseSettings[3].PointSize.ToString());
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactLineStyle, _LubeSenseSettings[3].LineType);
            _Settings.Add(SettingColumn);
            // Same maximum rule for position 3. The key below uses the CrestFac spelling.
            if (_LubeSenseSettings[3].MaxY)
            {
                // The key name is LubeSenseCrestFacMaxYValue, which keeps the shorter spelling
                // also used by the other crest-factor maximum keys.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFacMaxYValue, _LubeSenseSettings[3].MaxYValue.ToString());
            }
            else
            {
                // The empty text clears a crest-factor limit stored earlier under
                // LubeSenseCrestFacMaxYValue.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFacMaxYValue, "");
            }
            // This closes the LubeSense crest-factor block at offset 47.
            _Settings.Add(SettingColumn);

            // LubeSense Grease Qty
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowLubeSenseGreaseQty, Convert.ToInt32(_LubeSenseSettings[4].Show).ToString());
            // Grease quantity is read from position 4, the fifth and last LubeSense entry. It has
            // no counterpart in the US or accelerometer blocks, so this key group appears only
            // once.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyLineColor, _LubeSenseSettings[4].LineColor.Name);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyPointStyle, _LubeSenseSettings[4].PointType);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyPointStyleSize, _LubeSenseSettings[4].PointSize.ToString());
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyLineStyle, _LubeSenseSettings[4].LineType);
            _Settings.Add(SettingColumn);
            // An empty string is stored when grease quantity has no fixed maximum.
            if (_LubeSenseSettings[4].MaxY)
            {
                // The grease quantity limit is stored as the number's text when MaxY is on.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyMaxYValue, _LubeSenseSettings[4].MaxYValue.ToString());
            }
            else
            {
                // An empty text means the grease quantity trace has no fixed maximum.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyMaxYValue, "");
            }
            // After the grease quantity block, 54 entries have been added and the five LubeSense
            // series are done.
            _Settings.Add(SettingColumn);

            // Accelero Vib RMS
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowVibAccRMS, Convert.ToInt32(_AcceleroSettings[0].Show).ToString());
            // The accelerometer collection is read from position 0 here, but its keys use the Vib
            // prefix. Position 0 goes to the VibAccRMS keys, and this block starts at offset 54
            // when the list was empty.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSLineColor, _AcceleroSettings[0].LineColor.Name);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSPointStyle, _AcceleroSettings[0].PointType);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSPointStyleSize, _AcceleroSettings[0].PointSize.ToString());
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSLineStyle, _AcceleroSettings[0].LineType);
            _Settings.Add(SettingColumn);
            // Same maximum rule for acceleration RMS.
            if (_AcceleroSettings[0].MaxY)
            {
                // The limit text for acceleration RMS, written only when MaxY is on.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSMaxYValue, _AcceleroSettings[0].MaxYValue.ToString());
            }
            else
            {
                // The empty text for acceleration RMS when MaxY is off.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSMaxYValue, "");
            }
            // One maximum entry here too, closing acceleration RMS at offset 59.
            _Settings.Add(SettingColumn);

            // Accelero Vib Peak
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowVibPeak, Convert.ToInt32(_AcceleroSettings[1].Show).ToString());
            // Position 1 of _AcceleroSettings goes to the VibPeak keys, which have no Acc in their
            // names. A search for "VibAcc" finds only the RMS series.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakLineColor, _AcceleroSettings[1].LineColor.Name);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakPointStyle, _AcceleroSettings[1].PointType);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakPointStyleSize, _AcceleroSettings[1].PointSize.ToString());
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakLineStyle, _AcceleroSettings[1].LineType);
            _Settings.Add(SettingColumn);
            // Same maximum rule for position 1 of _AcceleroSettings.
            if (_AcceleroSettings[1].MaxY)
            {
                // The peak limit is stored as the number's text when it is switched on.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakMaxYValue, _AcceleroSettings[1].MaxYValue.ToString());
            }
            else
            {
                // When it is off, the empty text replaces any peak limit stored earlier.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakMaxYValue, "");
            }
            // This completes the VibPeak block at offset 65.
            _Settings.Add(SettingColumn);

            //Accelero Crest Factor
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowVibCrestFact, Convert.ToInt32(_AcceleroSettings[2].Show).ToString());
            // Position 2 of _AcceleroSettings goes to the VibCrestFact keys for colour, styles and
            // size, and to VibCrestFacMaxYValue for the maximum.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactLineColor, _AcceleroSettings[2].LineColor.Name);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactPointStyle, _AcceleroSettings[2].PointType);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactPointStyleSize, _AcceleroSettings[2].PointSize.ToString());
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactLineStyle, _AcceleroSettings[2].LineType);
            _Settings.Add(SettingColumn);
            // Same maximum rule for position 2. The key below uses the CrestFac spelling.
            if (_AcceleroSettings[2].MaxY)
            {
                // Crest-factor limit text for the accelerometer, under the CrestFac key.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFacMaxYValue, _AcceleroSettings[2].MaxYValue.ToString());
            }
            else
            {
                // Empty text under the same CrestFac key when the limit is off.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFacMaxYValue, "");
            }
            // This closes the accelerometer crest-factor block at offset 71.
            _Settings.Add(SettingColumn);

            //Accelero Vib Velocity RMS
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowVibVeloRMS, Convert.ToInt32(_AcceleroSettings[3].Show).ToString());
            // Velocity RMS is position 3, so _AcceleroSettings needs four entries. It fills
            // offsets 72 to 77 when the list was empty.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSLineColor, _AcceleroSettings[3].LineColor.Name);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSPointStyle, _AcceleroSettings[3].PointType);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSPointStyleSize, _AcceleroSettings[3].PointSize.ToString());
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSLineStyle, _AcceleroSettings[3].LineType);
            _Settings.Add(SettingColumn);
            // Same maximum rule for Velocity RMS, position 3 and the last one read from
            // _AcceleroSettings.
            if (_AcceleroSettings[3].MaxY)
            {
                // The velocity RMS limit is stored as the number's text.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSMaxYValue, _AcceleroSettings[3].MaxYValue.ToString());
            }
            else
            {
                // The empty text marks velocity RMS as having no fixed maximum.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSMaxYValue, "");
            }
            // This ends the four accelerometer series, 78 entries in all so far.
            _Settings.Add(SettingColumn);

            // HumiditySense Relative Value
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowHumidityRelValue, Convert.ToInt32(_HumiditySettings[0].Show).ToString());
            // The humidity relative value is position 0 of _HumiditySettings. _HumiditySettings
            // needs at least two entries, because the dry temperature below reads position 1.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValueLineColor, _HumiditySettings[0].LineColor.Name);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValuePointStyle, _HumiditySettings[0].PointType);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValuePointStyleSize, _HumiditySettings[0].PointSize.ToString());
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValueLineStyle, _HumiditySettings[0].LineType);
            _Settings.Add(SettingColumn);
            // An empty string is stored when the relative value has no fixed maximum.
            if (_HumiditySettings[0].MaxY)
            {
                // The relative humidity limit is stored as the number's text when MaxY is on.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValueMaxYValue, _HumiditySettings[0].MaxYValue.ToString());
            }
            else
            {
                // The empty text turns off a relative humidity limit stored earlier.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValueMaxYValue, "");
            }
            // This closes the relative humidity block at offset 83.
            _Settings.Add(SettingColumn);

            // HumiditySense Dry Temp Value
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowHumidityDryTempValue, Convert.ToInt32(_HumiditySettings[1].Show).ToString());
            // Dry temperature is position 1 and the last humidity series. It fills offsets 84 to
            // 89 when the list started empty.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValueLineColor, _HumiditySettings[1].LineColor.Name);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValuePointStyle, _HumiditySettings[1].PointType);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValuePointStyleSize, _HumiditySettings[1].PointSize.ToString());
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValueLineStyle, _HumiditySettings[1].LineType);
            _Settings.Add(SettingColumn);
            // Same maximum rule for the dry temperature value. This value is saved under its own
            // keys, separate from the shared temperature below.
            if (_HumiditySettings[1].MaxY)
            {
                // The dry temperature limit is stored under HumidityDryTempValueMaxYValue, not
                // under TempValueMaxYValue, so the two temperature limits are set apart.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValueMaxYValue, _HumiditySettings[1].MaxYValue.ToString());
            }
            else
            {
                // The empty text for the dry temperature limit when it is off.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValueMaxYValue, "");
            }
            // After this Add the humidity series are done, and 90 entries have been added.
            _Settings.Add(SettingColumn);

            // Shared Temperature
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowTempValue, Convert.ToInt32(_TemperatureSettings[0].Show).ToString());
            // Temperature, RPM and MFL each read only position 0 of their own collections.
            // Temperature fills offsets 90 to 95 under the TempValue keys.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValueLineColor, _TemperatureSettings[0].LineColor.Name);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValuePointStyle, _TemperatureSettings[0].PointType);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValuePointStyleSize, _TemperatureSettings[0].PointSize.ToString());
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValueLineStyle, _TemperatureSettings[0].LineType);
            _Settings.Add(SettingColumn);
            // An empty string is stored when the shared temperature series has no fixed maximum.
            if (_TemperatureSettings[0].MaxY)
            {
                // The temperature limit text, written only when MaxY is on.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValueMaxYValue, _TemperatureSettings[0].MaxYValue.ToString());
            }
            else
            {
                // The empty text clears any temperature limit stored earlier.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValueMaxYValue, "");
            }
            // This closes the temperature block at offset 95.
            _Settings.Add(SettingColumn);

            // Shared RPM
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowRPMValue, Convert.ToInt32(_RPMSettings[0].Show).ToString());
            // The RPM series reads position 0 of _RPMSettings and fills offsets 96 to 101 under
            // the RPMValue keys.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValueLineColor, _RPMSettings[0].LineColor.Name);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValuePointStyle, _RPMSettings[0].PointType);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValuePointStyleSize, _RPMSettings[0].PointSize.ToString());
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValueLineStyle, _RPMSettings[0].LineType);
            _Settings.Add(SettingColumn);
            // Same maximum rule for the RPM series.
            if (_RPMSettings[0].MaxY)
            {
                // The RPM limit is stored as the number's text when it is on.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValueMaxYValue, _RPMSettings[0].MaxYValue.ToString());
            }
            else
            {
                // The empty text means RPM has no fixed maximum.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValueMaxYValue, "");
            }
            // This completes the RPM block at offset 101.
            _Settings.Add(SettingColumn);

            // Shared MFL
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowMFLValue, Convert.ToInt32(_MFLSettings[0].Show).ToString());
            // MFL is the last series, at offsets 102 to 107. It reads position 0 of _MFLSettings
            // under the MFLValue keys.
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValueLineColor, _MFLSettings[0].LineColor.Name);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValuePointStyle, _MFLSettings[0].PointType);
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValuePointStyleSize, _MFLSettings[0].PointSize.ToString());
            _Settings.Add(SettingColumn);
            SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValueLineStyle, _MFLSettings[0].LineType);
            _Settings.Add(SettingColumn);
            // Same maximum rule for the MFL series.
            if (_MFLSettings[0].MaxY)
            {
                // The MFL limit text, written only when MaxY is on.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValueMaxYValue, _MFLSettings[0].MaxYValue.ToString());
            }
            else
            {
                // The empty text for an unset MFL limit, which replaces any value stored earlier.
                SettingColumn = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValueMaxYValue, "");
            }
            // This closes the eighteenth and final series block. Only the two checkbox flags
            // remain.
            _Settings.Add(SettingColumn);

            // The alarm flag is read straight from the ucShowAlarm checkbox, not from a settings
            // collection. It is stored as "1" or "0", like the series show flags.
            SysConfig showAlarm = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowAlarms, Convert.ToInt32(ucShowAlarm.Checked).ToString());
            // The alarm flag follows the 108 series entries. Nothing here depends on its position,
            // because each entry carries its own key.
            _Settings.Add(showAlarm);

            // The event flag comes from the ucShowEvents checkbox and uses the same "1" or "0"
            // form. It is the last entry added to the list.
            SysConfig showEvent = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_MainGraph, SysConfigBusinessLogic.StaticTrendingGraphSettings.ShowEvents, Convert.ToInt32(ucShowEvents.Checked).ToString());
            // After this Add, the list has grown by exactly 110 entries since the call began. A
            // caller that counts or slices the new entries can rely on that total.
            _Settings.Add(showEvent);
        }
        #endregion
    }
}
