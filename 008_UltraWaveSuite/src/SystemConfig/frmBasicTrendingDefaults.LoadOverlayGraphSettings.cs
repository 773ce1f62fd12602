/*
 * Copies stored trending overlay settings from a list of SysConfig entries onto this form's
 * checkboxes, colour pickers and numeric editors. For each plotted quantity it asks
 * _ConfigManager.RetrieveGraphOverlaySetting for a fixed sequence of keys, and it applies a value
 * only when the returned string is not empty, so a key with no stored value leaves its control as
 * it was. Show flags are read as integer text, line colours as colour names and Y maxima as
 * numeric text. The quantities are handled in a fixed order and no conversion error is caught, so
 * a bad value stops the load part way, with earlier controls already updated.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace UltraWave_Suite.SystemConfig
{
    public partial class frmBasicTrendingDefaults : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes the already loaded overlay settings list and pushes it into the overlay controls;
        /// it returns nothing, so its only effect is on control state. The list is passed unchanged
        /// to every lookup, so whether a null or empty list is accepted is decided by
        /// RetrieveGraphOverlaySetting. Calling it again re-applies only the keys that have values;
        /// controls set by an earlier call or by the user keep their state for keys that come back
        /// empty.
        /// </summary>
        private void LoadOverlayGraphSettings(System.Collections.Generic.List<SysConfig> OverlaySettings)
        {
            // One scratch string is reused for every lookup. Each retrieval overwrites it before
            // the comparison, so a value left over from one key is never tested in the next key's
            // branch.
            string sConfigValue = string.Empty;

            // Show flag for the US RMS axis. The same lookup-then-branch shape repeats for every
            // quantity below, always in the order show flag, line colour, Thikness_PointStyle,
            // Style, max Y value.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSRMSAxis);
            // Only string.Empty counts as absent. A null result passes this test and reaches the
            // conversion, where Convert.ToInt32 turns a null string into 0, so the box would be
            // unchecked rather than left alone.
            if (sConfigValue != string.Empty)
            {
                // The flag is stored as integer text, not as "True" or "False". "1" becomes 1 and
                // then true, and "0" becomes false. Any other integer, such as "2", also gives
                // true because Convert.ToBoolean treats every non-zero value as true. Text such as
                // "true" or "1.0" is not an integer, so Convert.ToInt32 throws a FormatException
                // and the method stops here.
                this.ucShowOverUSRMS.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            // Line colour of the US RMS overlay, stored as a colour name rather than as numeric
            // ARGB components.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRMSAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                // Color.FromName maps a known name such as "Red" to that colour. A name it does
                // not recognise does not throw; it yields a Color with every ARGB component at
                // zero, so a misspelled name is applied silently instead of stopping the load.
                this.ucpOverUSRMSColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRMSAxisThikness_PointStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRMSAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            // Max Y value for the US RMS axis. Whether this key is present is the only thing that
            // decides whether the fixed maximum option gets turned on.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRMSMaxYValue);
            if (sConfigValue != string.Empty)
            {
                // The checkbox is only ever set to true in this method. When no max Y value is
                // stored, neither this checkbox nor the editor below is touched, so a checked
                // state from earlier is not cleared.
                this.ucOverUSRMSY.Checked = true;
                this.unOverUSRMSY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }

            // US MaxRMS group. It reads the same five-key sequence as the RMS group and feeds the
            // MaxRMS checkbox, colour picker and max Y controls.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSMaxRMSAxis);
            if (sConfigValue != string.Empty)
            {
                // A stored value too large for an Int32, such as "3000000000", makes
                // Convert.ToInt32 throw an OverflowException, so every later setting in this
                // method goes unapplied.
                this.ucShowOverUSMaxRMS.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            // The colour lands in ucpOverUSMaxRMSColor; the picker is left as it was when nothing
            // is stored.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USMaxRMSAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                this.ucpOverUSMaxRMSColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USMaxRMSAxisThikness_PointStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USMaxRMSAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            // Worked case: a stored "250" checks ucOverUSMaxRMSY and sets unOverUSMaxRMSY to
            // 250.0. An empty result leaves both untouched.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USMaxRMSMaxYValue);
            if (sConfigValue != string.Empty)
            {
                this.ucOverUSMaxRMSY.Checked = true;
                this.unOverUSMaxRMSY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }



            // US RealPeak group. Its setting keys say RealPeak, while the controls they fill are
            // the ...USPeak ones, so the names don't match one to one when you trace this group.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSRealPeakAxis);
            if (sConfigValue != string.Empty)
            {
                this.ucShowOverUSPeak.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            // The line colour for this group goes to ucpOverUSPeakColor.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRealPeakAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                this.ucpOverUSPeakColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRealPeakAxisThikness_PointStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRealPeakAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            // A stored "0.5" checks ucOverUSPeakY and puts 0.5 into unOverUSPeakY. That holds
            // under a dot-decimal culture, as noted for the first max Y value.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRealPeakMaxYValue);
            if (sConfigValue != string.Empty)
            {
                this.ucOverUSPeakY.Checked = true;
                this.unOverUSPeakY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }



            // US CrestFac group. Its keys fill controls named ...USCrest, and its max Y pair is
            // the shorter ucOverUSCFY and unOverUSCFY.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSCrestFacAxis);
            if (sConfigValue != string.Empty)
            {
                this.ucShowOverUSCrest.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            // The colour name for this group goes to ucpOverUSCrestColor.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USCrestFacAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                this.ucpOverUSCrestColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USCrestFacAxisThikness_PointStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USCrestFacAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            // The max Y value for this group goes to the CFY pair; the checkbox is only set when a
            // value is present.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USCrestFacMaxYValue);
            if (sConfigValue != string.Empty)
            {
                this.ucOverUSCFY.Checked = true;
                this.unOverUSCFY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }





            // The LubeSense block starts here. It covers RMS, MaxRMS, RealPeak, CrestFac and
            // GreaseQty, in that order, and each one is read with the same key sequence as the US
            // groups.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseRMSAxis);
            if (sConfigValue != string.Empty)
            {
                // A stored "0" unchecks ucShowOverLubeSenseRMS and "1" checks it. An empty result
                // keeps whatever state the box already had.
                this.ucShowOverLubeSenseRMS.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            // The colour name goes to ucpOverLubeSenseRMSColor.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRMSAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                this.ucpOverLubeSenseRMSColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRMSAxisThikness_PointStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRMSAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            // LubeSense RMS max Y. As with every other group, the checkbox is forced on and the
            // editor filled only when a value was retrieved.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRMSMaxYValue);
            if (sConfigValue != string.Empty)
            {
                this.ucOverLubeSenseRMSY.Checked = true;
                this.unOverLubeSenseRMSY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }

            // LubeSense MaxRMS group, which feeds the ...LubeSenseMaxRMS checkbox, colour picker
            // and max Y controls.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseMaxRMSAxis);
            if (sConfigValue != string.Empty)
            {
                // Integer-text flag, converted the same way as the first show flag.
                this.ucShowOverLubeSenseMaxRMS.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseMaxRMSAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                this.ucpOverLubeSenseMaxRMSColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseMaxRMSAxisThikness_PointStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseMaxRMSAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            // The max Y value for LubeSense MaxRMS goes to the ucOverLubeSenseMaxRMSY and
            // unOverLubeSenseMaxRMSY pair.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseMaxRMSMaxYValue);
            if (sConfigValue != string.Empty)
            {
                this.ucOverLubeSenseMaxRMSY.Checked = true;
                this.unOverLubeSenseMaxRMSY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }



            // LubeSense RealPeak group. As in the US block, the RealPeak keys feed controls named
            // ...Peak.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseRealPeakAxis);
            if (sConfigValue != string.Empty)
            {
                this.ucShowOverLubeSensePeak.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRealPeakAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                // The colour goes to ucpOverLubeSensePeakColor.
                this.ucpOverLubeSensePeakColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRealPeakAxisThikness_PointStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRealPeakAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            // A stored "100" checks ucOverLubeSensePeakY and sets unOverLubeSensePeakY to 100.0.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRealPeakMaxYValue);
            if (sConfigValue != string.Empty)
            {
                this.ucOverLubeSensePeakY.Checked = true;
                this.unOverLubeSensePeakY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }



            // LubeSense CrestFac group. Its keys fill the ...LubeSenseCrest controls, and its max
            // Y pair uses the shorter CFY naming.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseCrestFacAxis);
            if (sConfigValue != string.Empty)
            {
                this.ucShowOverLubeSenseCrest.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseCrestFacAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                this.ucpOverLubeSenseCrestColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseCrestFacAxisThikness_PointStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseCrestFacAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            // The max Y value for this group goes to ucOverLubeSenseCFY and unOverLubeSenseCFY.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseCrestFacMaxYValue);
            if (sConfigValue != string.Empty)
            {
                this.ucOverLubeSenseCFY.Checked = true;
                this.unOverLubeSenseCFY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }


            // GreaseQty group, the last one in the LubeSense block. It has the same key sequence
            // as the others.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseGreaseQtyAxis);
            if (sConfigValue != string.Empty)
            {
                // A value such as "yes" throws here, so GreaseQty and every group after it keeps
                // its previous state.
                this.ucShowOverLubeSenseGreaseQty.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseGreaseQtyAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                this.ucpOverLubeSenseGreaseQtyColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseGreaseQtyAxisThikness_PointStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseGreaseQtyAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            // The GreaseQty max Y value goes to the ucOverLubeSenseGreaseQtyY and
            // unOverLubeSenseGreaseQtyY pair.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseGreaseQtyMaxYValue);
            if (sConfigValue != string.Empty)
            {
                this.ucOverLubeSenseGreaseQtyY.Checked = true;
                this.unOverLubeSenseGreaseQtyY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }





            // The Vib block starts here. It covers AccRMS, Peak, CrestFac and VeloRMS, in that
            // order. Only the AccRMS and VeloRMS keys carry their full names; the Peak and
            // CrestFac keys have no Acc in them.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowVibAccRMSAxis);
            if (sConfigValue != string.Empty)
            {
                // The AccRMS show flag, as integer text; "1" checks ucShowOverVibAccRMS.
                this.ucShowOverVibAccRMS.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibAccRMSAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                this.ucpOverVibAccRMSColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibAccRMSAxisThikness_PointStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibAccRMSAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibAccRMSMaxYValue);
            if (sConfigValue != string.Empty)
            {
                // The AccRMS max Y value goes to the ucOverVibAccRMSY and unOverVibAccRMSY pair.
                this.ucOverVibAccRMSY.Checked = true;
                this.unOverVibAccRMSY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }

            // The ShowVibPeakAxis key drives ucShowOverVibAccPeak, so the key name and the control
            // name differ by Acc.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowVibPeakAxis);
            if (sConfigValue != string.Empty)
            {
                this.ucShowOverVibAccPeak.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibPeakAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                // The VibPeakAxisLineColor key feeds ucpOverVibAccPeakColor.
                this.ucpOverVibAccPeakColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibPeakAxisThikness_PointStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibPeakAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            // A stored "20" checks ucOverVibAccPeakY and sets unOverVibAccPeakY to 20.0.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibPeakMaxYValue);
            if (sConfigValue != string.Empty)
            {
                this.ucOverVibAccPeakY.Checked = true;
                this.unOverVibAccPeakY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }



            // Vib CrestFac group. Its keys fill the ...VibAccCrest controls.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowVibCrestFacAxis);
            if (sConfigValue != string.Empty)
            {
                this.ucShowOverVibAccCrest.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibCrestFacAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                // The colour name goes to ucpOverVibAccCrestColor.
                this.ucpOverVibAccCrestColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibCrestFacAxisThikness);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibCrestFacAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            // The max Y value goes to ucOverVibAccCrestY and unOverVibAccCrestY.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibCrestFacMaxYValue);
            if (sConfigValue != string.Empty)
            {
                this.ucOverVibAccCrestY.Checked = true;
                this.unOverVibAccCrestY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }


            // VeloRMS group, the last one in the Vib block. Its keys and controls both use the
            // VibVeloRMS naming.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowVibVeloRMSAxis);
            if (sConfigValue != string.Empty)
            {
                this.ucShowOverVibVeloRMS.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibVeloRMSAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                this.ucpOverVibVeloRMSColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibVeloRMSAxisThikness_PointStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibVeloRMSAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            // A stored "7.1" checks ucOverVibVeloRMSY and sets unOverVibVeloRMSY to 7.1, given a
            // dot-decimal culture.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibVeloRMSMaxYValue);
            if (sConfigValue != string.Empty)
            {
                this.ucOverVibVeloRMSY.Checked = true;
                this.unOverVibVeloRMSY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }





            // The Humidity block starts here. The HumidityRelValue keys fill the ...HumRelHum
            // controls, and the HumidityDryTempValue keys that follow fill the ...HumDryTemp
            // controls.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowHumidityRelValueAxis);
            if (sConfigValue != string.Empty)
            {
                // The show flag for relative humidity, as integer text, goes to
                // ucShowOverHumRelHum.
                this.ucShowOverHumRelHum.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityRelValueAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                this.ucpOverHumRelHumColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityRelValueAxisThikness_PointStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityRelValueAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            // A stored "100" checks ucOverHumRelHumY and sets unOverHumRelHumY to 100.0.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityRelValueMaxYValue);
            if (sConfigValue != string.Empty)
            {
                this.ucOverHumRelHumY.Checked = true;
                this.unOverHumRelHumY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }


            // The DryTemp group reads the same five-key sequence, with the key prefix
            // HumidityDryTempValue.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowHumidityDryTempValueAxis);
            if (sConfigValue != string.Empty)
            {
                this.ucShowOverHumDryTemp.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityDryTempValueAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                this.ucpOverHumDryTempColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityDryTempValueAxisThikness_PointStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityDryTempValueAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            // The DryTemp max Y value goes to ucOverHumDryTempY and unOverHumDryTempY; nothing
            // changes when the result is empty.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityDryTempValueMaxYValue);
            if (sConfigValue != string.Empty)
            {
                this.ucOverHumDryTempY.Checked = true;
                this.unOverHumDryTempY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }




            // The TempValue group fills the ...TempValue checkbox, colour picker and max Y
            // controls.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowTempValueAxis);
            if (sConfigValue != string.Empty)
            {
                this.ucShowOverTempValue.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.TempValueAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                // The colour goes to ucpOverTempValueColor; an unknown name again yields a Color
                // with every ARGB component at zero.
                this.ucpOverTempValueColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.TempValueAxisThikness_PointStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.TempValueAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            // A negative text value such as "-10" still parses, so unOverTempValueY takes -10.0
            // and its checkbox is turned on. Nothing here checks the sign or the range.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.TempValueMaxYValue);
            if (sConfigValue != string.Empty)
            {
                this.ucOverTempValueY.Checked = true;
                this.unOverTempValueY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }




            // The RPMValue group fills the ...RPM checkbox, colour picker and max Y controls.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowRPMValueAxis);
            if (sConfigValue != string.Empty)
            {
                this.ucShowOverRPM.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.RPMValueAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                this.ucpOverRPMColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.RPMValueAxisThikness_PointStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.RPMValueAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            // A stored "3600" checks ucOverRPMY and sets unOverRPMY to 3600.0. A grouped form such
            // as "3,600" can parse as 3600 or fail, depending on the current culture.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.RPMValueMaxYValue);
            if (sConfigValue != string.Empty)
            {
                this.ucOverRPMY.Checked = true;
                this.unOverRPMY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }



            // The MFLValue group, which is the last axis group. It fills the ...MFL checkbox,
            // colour picker and max Y controls.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowMFLValueAxis);
            if (sConfigValue != string.Empty)
            {
                this.ucShowOverMFL.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.MFLValueAxisLineColor);
            if (sConfigValue != string.Empty)
            {
                this.ucpOverMFLColor.Value = Color.FromName(sConfigValue);
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.MFLValueAxisThikness_PointStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.MFLValueAxisStyle);
            if (sConfigValue != string.Empty)
            {
                sConfigValue = string.Empty;
            }
            // The MFL max Y value goes to ucOverMFLY and unOverMFLY, under the same presence rule
            // as every other axis.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.MFLValueMaxYValue);
            if (sConfigValue != string.Empty)
            {
                this.ucOverMFLY.Checked = true;
                this.unOverMFLY.Value = Convert.ToDouble(sConfigValue);
                sConfigValue = string.Empty;
            }





            // The last two keys are plain on/off flags with no colour or axis range. They use the
            // same integer-text encoding as the axis show flags.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowAlarms);
            if (sConfigValue != string.Empty)
            {
                // ucOverShowAlarm follows ShowAlarms. If this conversion fails, every axis setting
                // above has already been applied, and only the two flags are left unset.
                this.ucOverShowAlarm.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
            // ShowEvents is the final lookup, so a FormatException from it leaves every other
            // overlay control already loaded and only ucOverShowEvents unchanged.
            sConfigValue = _ConfigManager.RetrieveGraphOverlaySetting(OverlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowEvents);
            if (sConfigValue != string.Empty)
            {
                this.ucOverShowEvents.Checked = Convert.ToBoolean(Convert.ToInt32(sConfigValue));
                sConfigValue = string.Empty;
            }
        }
    }
}
