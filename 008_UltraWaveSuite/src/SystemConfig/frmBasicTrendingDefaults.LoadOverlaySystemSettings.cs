/*
 * Copies the stored overlay settings for one overlay configuration type into the matching controls
 * on the trending-defaults form. A single method pairs the caller's OverlayConfigType with one
 * StaticTrendingOverlaySettings key at a time and asks the form's _ConfigManager for that setting.
 * It writes each non-empty answer into a control. For each trend series it sets a show checkbox, a
 * line colour picker, and a max-Y checkbox with its numeric value, then ends with the alarm and
 * event checkboxes. A setting that comes back empty leaves its control as it was, so any defaults
 * must already be in the controls before the call.
 */
using static UltraWave_Suite.SystemConfig.SysConfigBusinessLogic;
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace UltraWave_Suite.SystemConfig
{
  public partial class frmBasicTrendingDefaults : System.Windows.Forms.Form
  {

    #region LOAD SYSTEM WIDE CONFIGURATION FOR OVERLAY EDITORS - START
      /// <summary>
      /// Every block in this method follows the same steps: retrieve one setting as a string, skip
      /// it if empty, otherwise convert it and assign it to a control. The blocks do not depend on
      /// each other, so their order only decides which control is filled first. Any conversion that
      /// throws ends the method at that point, so controls later in the list are not touched.
      /// Callers that need different stored sets (one per OverlayConfigType) call it once per type.
      /// </summary>
      private void LoadOverlaySystemSettings(SysConfigTypes OverlayConfigType)
    {
      // Holds one retrieved setting at a time. Starting from string.Empty means an unfilled value
      // reads the same as a setting that has no stored value.
      string ConfigValueAsString = string.Empty;

      // The first series block. Its three retrievals that reach controls (show flag, line colour,
      // max Y) set the pattern that every later series repeats with its own keys and control
      // names.
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowUSRMSAxis);
      // The test is an exact comparison with string.Empty, not IsNullOrEmpty. A null answer passes
      // the test and goes on to conversion, while "" skips the block and leaves the control
      // unchanged.
      if (ConfigValueAsString != string.Empty)
      {
        // The stored flag is numeric text. It is first parsed to an int, and any non-zero int
        // becomes true. For example, "1" gives 1 and so true, "0" gives false, and "2" also gives
        // true. Text such as "True" or "yes" makes Convert.ToInt32 throw FormatException. A null
        // string converts to 0, which unchecks the box.
        this.ucShowOverUSRMS.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        // The next block reassigns this variable from a fresh retrieval before testing it, so no
        // value can leak from one setting into the next.
        ConfigValueAsString = string.Empty;
      }

      // The line colour for this series is stored as a colour name, not as an ARGB number.
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.USRMSAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        // Color.FromName returns the predefined colour for a known name, so "Red" becomes
        // Color.Red. An unrecognised name does not throw. It yields a Color that carries that name
        // but is not a known colour, and that value is still assigned to the picker.
        this.ucpOverUSRMSColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.USRMSAxisThikness_PointStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.USRMSAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      // The max-Y setting acts as an optional override. Its presence is what turns the override
      // on, because no separate enabled flag is read.
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.USRMSMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        // The checkbox is set before the numeric value, so the pair always ends up checked with
        // the stored number in place. An empty setting does not uncheck it, so a box checked
        // earlier stays checked.
        this.ucOverUSRMSY.Checked = true;
        this.unOverUSRMSY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      // The second series uses the same three control updates, bound to the MaxRMS keys and the
      // ucShowOverUSMaxRMS, ucpOverUSMaxRMSColor and ucOverUSMaxRMSY/unOverUSMaxRMSY controls.
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowUSMaxRMSAxis);
      if (ConfigValueAsString != string.Empty)
      {
        // The same int-then-bool conversion applies: "0" unchecks the box, and any other integer
        // text checks it.
        this.ucShowOverUSMaxRMS.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.USMaxRMSAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        // The same FromName rule applies, so an unrecognised name still assigns a non-known colour
        // instead of failing.
        this.ucpOverUSMaxRMSColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.USMaxRMSAxisThikness_PointStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.USMaxRMSAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.USMaxRMSMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        // As in every max-Y block, the override checkbox is forced on whenever a value exists, and
        // the numeric editor receives the parsed double.
        this.ucOverUSMaxRMSY.Checked = true;
        this.unOverUSMaxRMSY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      // The third series reads the RealPeak keys, but its controls use the shorter "Peak" names
      // (ucShowOverUSPeak, ucpOverUSPeakColor).
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowUSRealPeakAxis);
      if (ConfigValueAsString != string.Empty)
      {
        // A stored value of "1" shows this series' overlay and "0" hides it.
        this.ucShowOverUSPeak.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.USRealPeakAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucpOverUSPeakColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.USRealPeakAxisThikness_PointStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.USRealPeakAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.USRealPeakMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        // The RealPeak max-Y value goes into unOverUSPeakY, and its checkbox ucOverUSPeakY is
        // turned on first.
        this.ucOverUSPeakY.Checked = true;
        this.unOverUSPeakY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      //Trending Crest Factor Graph
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowUSCrestFacAxis);
      // The crest factor keys (CrestFac) map to controls named "Crest" for show and colour and
      // "CFY" for the max-Y pair.
      if (ConfigValueAsString != string.Empty)
      {
        this.ucShowOverUSCrest.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.USCrestFacAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucpOverUSCrestColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.USCrestFacAxisThikness_PointStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.USCrestFacAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.USCrestFacMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        // Max-Y for the crest factor series is written to ucOverUSCFY and unOverUSCFY. Like all
        // max-Y values it is parsed as a culture-dependent double.
        this.ucOverUSCFY.Checked = true;
        this.unOverUSCFY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      //started Adding for LubeSense Trending graph
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowLubeSenseRMSAxis);
      // The LubeSense series repeat the same blocks with LubeSense-prefixed keys and controls:
      // RMS, MaxRMS, RealPeak, crest factor, and finally GreaseQty.
      if (ConfigValueAsString != string.Empty)
      {
        this.ucShowOverLubeSenseRMS.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.LubeSenseRMSAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucpOverLubeSenseRMSColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.LubeSenseRMSAxisThikness_PointStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.LubeSenseRMSAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.LubeSenseRMSMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        // The LubeSense RMS max-Y override is switched on and filled only when a stored value
        // exists. Otherwise both controls keep their current state.
        this.ucOverLubeSenseRMSY.Checked = true;
        this.unOverLubeSenseRMSY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowLubeSenseMaxRMSAxis);
      if (ConfigValueAsString != string.Empty)
      {
        // The show flag for LubeSense MaxRMS uses the same non-zero-is-true conversion.
        this.ucShowOverLubeSenseMaxRMS.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.LubeSenseMaxRMSAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucpOverLubeSenseMaxRMSColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.LubeSenseMaxRMSAxisThikness_PointStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.LubeSenseMaxRMSAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.LubeSenseMaxRMSMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucOverLubeSenseMaxRMSY.Checked = true;
        this.unOverLubeSenseMaxRMSY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowLubeSenseRealPeakAxis);
      if (ConfigValueAsString != string.Empty)
      {
        // The LubeSenseRealPeak key fills the control named ucShowOverLubeSensePeak.
        this.ucShowOverLubeSensePeak.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.LubeSenseRealPeakAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucpOverLubeSensePeakColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.LubeSenseRealPeakAxisThikness_PointStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.LubeSenseRealPeakAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.LubeSenseRealPeakMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucOverLubeSensePeakY.Checked = true;
        this.unOverLubeSensePeakY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      //Trending Crest Factor Graph
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowLubeSenseCrestFacAxis);
      if (ConfigValueAsString != string.Empty)
      {
        // The LubeSense crest factor keys feed controls suffixed "Crest" and "CFY", matching the
        // naming in the earlier crest factor block.
        this.ucShowOverLubeSenseCrest.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.LubeSenseCrestFacAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucpOverLubeSenseCrestColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.LubeSenseCrestFacAxisThikness_PointStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.LubeSenseCrestFacAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.LubeSenseCrestFacMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucOverLubeSenseCFY.Checked = true;
        this.unOverLubeSenseCFY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }


      // GreaseQty is handled only for LubeSense. Its show, colour and max-Y keys are converted the
      // same way as every other series.
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowLubeSenseGreaseQtyAxis);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucShowOverLubeSenseGreaseQty.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.LubeSenseGreaseQtyAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucpOverLubeSenseGreaseQtyColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.LubeSenseGreaseQtyAxisThikness_PointStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.LubeSenseGreaseQtyAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.LubeSenseGreaseQtyMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        // The grease quantity max-Y goes into unOverLubeSenseGreaseQtyY. A value that is not
        // numeric throws before the vibration blocks below run.
        this.ucOverLubeSenseGreaseQtyY.Checked = true;
        this.unOverLubeSenseGreaseQtyY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }
      //completed Adding for LubeSense Trending graph

      //Acceleration
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowVibAccRMSAxis);
      // The vibration acceleration series start here. The keys are VibAcc or Vib names, and the
      // controls all carry the VibAcc prefix.
      if (ConfigValueAsString != string.Empty)
      {
        this.ucShowOverVibAccRMS.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.VibAccRMSAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucpOverVibAccRMSColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.VibAccRMSAxisThikness_PointStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.VibAccRMSAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.VibAccRMSMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        // A stored acceleration RMS max-Y enables ucOverVibAccRMSY and loads the parsed value into
        // unOverVibAccRMSY.
        this.ucOverVibAccRMSY.Checked = true;
        this.unOverVibAccRMSY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      // The key is ShowVibPeakAxis, without "Acc", but it drives the acceleration peak checkbox
      // ucShowOverVibAccPeak. The VibPeak colour and max-Y keys below follow the same pairing.
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowVibPeakAxis);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucShowOverVibAccPeak.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.VibPeakAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucpOverVibAccPeakColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.VibPeakAxisThikness_PointStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.VibPeakAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.VibPeakMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucOverVibAccPeakY.Checked = true;
        this.unOverVibAccPeakY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      //Trending Crest Factor Graph
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowVibCrestFacAxis);
      // The Vib crest factor keys fill the acceleration crest controls (ucShowOverVibAccCrest,
      // ucpOverVibAccCrestColor).
      if (ConfigValueAsString != string.Empty)
      {
        this.ucShowOverVibAccCrest.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.VibCrestFacAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucpOverVibAccCrestColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.VibCrestFacAxisThikness);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.VibCrestFacAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.VibCrestFacMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        // Unlike the other crest factor blocks, the max-Y controls here use the "Crest" suffix
        // rather than "CFY".
        this.ucOverVibAccCrestY.Checked = true;
        this.unOverVibAccCrestY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      //Velocity
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowVibVeloRMSAxis);
      // Velocity has only an RMS series. Its show, colour and max-Y values go to the VibVeloRMS
      // controls.
      if (ConfigValueAsString != string.Empty)
      {
        this.ucShowOverVibVeloRMS.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.VibVeloRMSAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucpOverVibVeloRMSColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.VibVeloRMSAxisThikness_PointStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.VibVeloRMSAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.VibVeloRMSMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        // The velocity RMS max-Y override is turned on and filled only when the setting is
        // non-empty.
        this.ucOverVibVeloRMSY.Checked = true;
        this.unOverVibVeloRMSY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      // The HumidityRelValue keys fill the controls named with the "HumRelHum" prefix, using the
      // same three conversions as the other series.
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowHumidityRelValueAxis);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucShowOverHumRelHum.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.HumidityRelValueAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucpOverHumRelHumColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.HumidityRelValueAxisThikness_PointStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.HumidityRelValueAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.HumidityRelValueMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        // The relative humidity max-Y is parsed as a double, for example "80" gives 80.0, and is
        // loaded into unOverHumRelHumY with its checkbox checked.
        this.ucOverHumRelHumY.Checked = true;
        this.unOverHumRelHumY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      // The HumidityDryTempValue keys fill the "HumDryTemp" controls.
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowHumidityDryTempValueAxis);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucShowOverHumDryTemp.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.HumidityDryTempValueAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucpOverHumDryTempColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }
      
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.HumidityDryTempValueAxisThikness_PointStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.HumidityDryTempValueAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.HumidityDryTempValueMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucOverHumDryTempY.Checked = true;
        this.unOverHumDryTempY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      // The TempValue series is a separate set of keys and controls from the humidity dry
      // temperature above, though the steps are identical.
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowTempValueAxis);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucShowOverTempValue.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.TempValueAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucpOverTempValueColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.TempValueAxisThikness_PointStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.TempValueAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.TempValueMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucOverTempValueY.Checked = true;
        this.unOverTempValueY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      //RPM
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowRPMValueAxis);
      // The RPM series follows the same three steps with RPMValue keys and controls named
      // ucShowOverRPM, ucpOverRPMColor and ucOverRPMY/unOverRPMY.
      if (ConfigValueAsString != string.Empty)
      {
        this.ucShowOverRPM.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.RPMValueAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucpOverRPMColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.RPMValueAxisThikness_PointStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.RPMValueAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.RPMValueMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        // A stored RPM max-Y turns on the override and sets the numeric editor, for example "3600"
        // gives 3600.0.
        this.ucOverRPMY.Checked = true;
        this.unOverRPMY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      // The MFL series is the last one with colour and max-Y settings. Its keys carry the MFLValue
      // prefix.
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowMFLValueAxis);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucShowOverMFL.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.MFLValueAxisLineColor);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucpOverMFLColor.Value = Color.FromName(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType, StaticTrendingOverlaySettings.MFLValueAxisThikness_PointStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.MFLValueAxisStyle);
      if (ConfigValueAsString != string.Empty)
      {
        ConfigValueAsString = string.Empty;
      }

      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.MFLValueMaxYValue);
      if (ConfigValueAsString != string.Empty)
      {
        this.ucOverMFLY.Checked = true;
        this.unOverMFLY.Value = Convert.ToDouble(ConfigValueAsString);
        ConfigValueAsString = string.Empty;
      }

      // The alarm and event settings are single flags with no colour or max-Y. Each one maps
      // straight to one checkbox.
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowAlarms);
      if (ConfigValueAsString != string.Empty)
      {
        // The same conversion applies: "1" shows alarms and "0" hides them. An empty setting
        // leaves ucOverShowAlarm as it was.
        this.ucOverShowAlarm.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }

      // ShowEvents is the final setting read. If any earlier conversion throws, this checkbox is
      // never updated.
      ConfigValueAsString = _ConfigManager.RetrieveGraphOverlaySetting(
          OverlayConfigType,
          StaticTrendingOverlaySettings.ShowEvents);
      if (ConfigValueAsString != string.Empty)
      {
        // The same int-to-bool rule applies. A null answer converts to 0 and unchecks
        // ucOverShowEvents.
        this.ucOverShowEvents.Checked = System.Convert.ToBoolean(System.Convert.ToInt32(ConfigValueAsString));
        ConfigValueAsString = string.Empty;
      }
    }

    #endregion
  }
}
