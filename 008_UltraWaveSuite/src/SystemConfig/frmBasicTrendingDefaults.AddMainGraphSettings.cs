/*
 * Flattens the form's per-series graph display settings into SysConfig records, all filed under
 * the StaticTrending_MainGraph type, and appends them to a list the caller supplies. Seven
 * settings collections are read by fixed index. Each series read contributes the same six keyed
 * entries: show flag, line color, point style, point size, line style and an optional maximum Y
 * value. Two general flags taken straight from checkbox controls are added last. The method
 * neither clears nor saves the list; it only appends to it.
 */
using Infragistics.Win.UltraWinTree;
using static UltraWave_Suite.SystemConfig.SysConfigBusinessLogic;
using System;
using System.Collections.Generic;
using System.Security.Policy;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace UltraWave_Suite.SystemConfig {
    public partial class frmBasicTrendingDefaults : Form {
		/// <summary>
		/// Appends 110 entries in a fixed order: 18 series of six entries each, then the two
		/// general flags. Items already in _Settings are kept, so passing a list that was not
		/// cleared leaves duplicate keys in it. Each collection must hold at least as many items as
		/// the highest index read below: US 4, LubeSense 5, Accelero 4, Humidity 2, and
		/// Temperature, RPM and MFL 1 each. An index past the end throws partway through, and the
		/// entries appended before it stay in _Settings.
		/// </summary>
		private void AddMainGraphSettings(List<SysConfig> _Settings) {
			// One variable is reassigned for every entry, but each assignment builds a new
			// SysConfig, so objects already added to the list are not overwritten.
			SysConfig _ = null;

			/////////////US RMS SETTINGS////////////////////
			_ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowUSRMS, Convert.ToInt32(_USSettings[0].Show).ToString());
			// The show flag is stored as text via Convert.ToInt32, so true becomes 1 and then "1",
			// and false becomes "0". Every show flag below and both general flags at the end use
			// the same encoding.
			_Settings.Add(_);
			// The color is stored by its Name string rather than as a number, so whatever reads
			// this key back has to turn that name into a color again.
			_ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USRMSLineColor, _USSettings[0].LineColor.Name);
			_Settings.Add(_);
			// The point type is passed through unchanged, unlike the show flag and point size,
			// which are converted to text first.
			_ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USRMSPointStyle, _USSettings[0].PointType);
			_Settings.Add(_);
			// The point size goes through ToString, so a size of 6 is stored as "6".
			_ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USRMSPointStyleSize, _USSettings[0].PointSize.ToString());
			_Settings.Add(_);
			// Line style, like point style, is stored exactly as it is held in the settings
			// object.
			_ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USRMSLineStyle, _USSettings[0].LineType);
			_Settings.Add(_);

			// MaxY decides only what value the max-Y entry carries. The entry itself is built in
			// both branches, so the key is always present in the output.
			if (_USSettings[0].MaxY) {
				// With MaxY set, the limit itself is saved as text; for example, a MaxYValue of 50
				// is stored as "50".
				_ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USRMSMaxYValue, _USSettings[0].MaxYValue.ToString());
			} else {
				// An empty string marks that no fixed maximum was chosen for this series, while
				// still keeping the key in the list.
				_ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USRMSMaxYValue, "");
			}
            // This single Add follows the if/else and appends whichever max-Y entry was built, so
            // both branches end with exactly one entry for the key.
            _Settings.Add(_);

            //------------------------US MAX RMS SETTINGS---------------------------
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowUSMaxRMS, Convert.ToInt32(_USSettings[1].Show).ToString());
            // Index 1 of the US collection maps to the MaxRMS keys. Only these indexes tie an
            // element to a series, so reordering that collection would swap the saved settings
            // between series.
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USMaxRMSLineColor, _USSettings[1].LineColor.Name);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USMaxRMSPointStyle, _USSettings[1].PointType);
			_Settings.Add(_);
			_ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USMaxRMSPointStyleSize, _USSettings[1].PointSize.ToString());
			_Settings.Add(_);
			_ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USMaxRMSLineStyle, _USSettings[1].LineType);
			_Settings.Add(_);

			// Same max-Y rule as the first series: the key is always written, and its value is
			// empty when MaxY is false.
			if (_USSettings[1].MaxY) {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USMaxRMSMaxYValue, _USSettings[1].MaxYValue.ToString());
            } else {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USMaxRMSMaxYValue, "");
            }
            _Settings.Add(_);

            //------------------------Real Peak SETTINGS---------------------------
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowUSRealPeak, Convert.ToInt32(_USSettings[2].Show).ToString());
            // Index 2 of the US collection feeds the RealPeak keys.
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USRealPeakLineColor, _USSettings[2].LineColor.Name);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USRealPeakPointStyle, _USSettings[2].PointType);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USRealPeakPointStyleSize, _USSettings[2].PointSize.ToString());
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USRealPeakLineStyle, _USSettings[2].LineType);
            _Settings.Add(_);

            if (_USSettings[2].MaxY) {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USRealPeakMaxYValue, _USSettings[2].MaxYValue.ToString());
            } else {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USRealPeakMaxYValue, "");
            }
            _Settings.Add(_);

            //------------------------Crest Fact SETTINGS---------------------------
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowUSCrestFact, Convert.ToInt32(_USSettings[3].Show).ToString());
            // Index 3 is the last US element read, so the US collection needs at least four items.
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USCrestFactLineColor, _USSettings[3].LineColor.Name);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USCrestFactPointStyle, _USSettings[3].PointType);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USCrestFactPointStyleSize, _USSettings[3].PointSize.ToString());
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USCrestFactLineStyle, _USSettings[3].LineType);
            _Settings.Add(_);

            // The max-Y key for this series uses the CrestFac spelling, unlike the CrestFact keys
            // above it. Code reading it back must use this same member.
            if (_USSettings[3].MaxY) {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USCrestFacMaxYValue, _USSettings[3].MaxYValue.ToString());
            } else {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.USCrestFacMaxYValue, "");
            }
            _Settings.Add(_);

            #region LubeSense

            /////////////LubeSense RMS SETTINGS////////////////////
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowLubeSenseRMS, Convert.ToInt32(_LubeSenseSettings[0].Show).ToString());
            // The LubeSense series follow the same six-entry pattern but draw on
            // _LubeSenseSettings, with keys under the LubeSense prefix. Index 0 maps to the RMS
            // keys.
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseRMSLineColor, _LubeSenseSettings[0].LineColor.Name);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseRMSPointStyle, _LubeSenseSettings[0].PointType);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseRMSPointStyleSize, _LubeSenseSettings[0].PointSize.ToString());
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseRMSLineStyle, _LubeSenseSettings[0].LineType);
            _Settings.Add(_);

            // As with the US series, a false MaxY still writes the key, with an empty value.
            if (_LubeSenseSettings[0].MaxY) {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseRMSMaxYValue, _LubeSenseSettings[0].MaxYValue.ToString());
            } else {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseRMSMaxYValue, "");
            }
            _Settings.Add(_);

            //------------------------LubeSense MAX RMS SETTINGS---------------------------
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowLubeSenseMaxRMS, Convert.ToInt32(_LubeSenseSettings[1].Show).ToString());
            // Index 1 maps to the LubeSense MaxRMS keys.
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseMaxRMSLineColor, _LubeSenseSettings[1].LineColor.Name);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseMaxRMSPointStyle, _LubeSenseSettings[1].PointType);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseMaxRMSPointStyleSize, _LubeSenseSettings[1].PointSize.ToString());
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseMaxRMSLineStyle, _LubeSenseSettings[1].LineType);
            _Settings.Add(_);

            if (_LubeSenseSettings[1].MaxY) {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseMaxRMSMaxYValue, _LubeSenseSettings[1].MaxYValue.ToString());
            } else {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseMaxRMSMaxYValue, "");
            }
            _Settings.Add(_);

            //------------------------Real Peak SETTINGS---------------------------
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowLubeSenseRealPeak, Convert.ToInt32(_LubeSenseSettings[2].Show).ToString());
            // Index 2 maps to the LubeSense RealPeak keys.
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseRealPeakLineColor, _LubeSenseSettings[2].LineColor.Name);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseRealPeakPointStyle, _LubeSenseSettings[2].PointType);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseRealPeakPointStyleSize, _LubeSenseSettings[2].PointSize.ToString());
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseRealPeakLineStyle, _LubeSenseSettings[2].LineType);
            _Settings.Add(_);

            if (_LubeSenseSettings[2].MaxY) {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseRealPeakMaxYValue, _LubeSenseSettings[2].MaxYValue.ToString());
            } else {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseRealPeakMaxYValue, "");
            }
            _Settings.Add(_);

            //------------------------Crest Fact SETTINGS---------------------------
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowLubeSenseCrestFact, Convert.ToInt32(_LubeSenseSettings[3].Show).ToString());
            // Index 3 maps to the LubeSense CrestFact keys.
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseCrestFactLineColor, _LubeSenseSettings[3].LineColor.Name);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseCrestFactPointStyle, _LubeSenseSettings[3].PointType);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseCrestFactPointStyleSize, _LubeSenseSettings[3].PointSize.ToString());
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseCrestFactLineStyle, _LubeSenseSettings[3].LineType);
            _Settings.Add(_);

            // The max-Y key again uses the CrestFac spelling. This matches the US block rather
            // than the other LubeSense keys.
            if (_LubeSenseSettings[3].MaxY) {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseCrestFacMaxYValue, _LubeSenseSettings[3].MaxYValue.ToString());
            } else {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseCrestFacMaxYValue, "");
            }
            _Settings.Add(_);

            //------------------------GreaseQty SETTINGS---------------------------
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowLubeSenseGreaseQty, Convert.ToInt32(_LubeSenseSettings[4].Show).ToString());
            // GreaseQty is a fifth LubeSense series with no US counterpart. It is read from index
            // 4, so _LubeSenseSettings must hold at least five items.
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseGreaseQtyLineColor, _LubeSenseSettings[4].LineColor.Name);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseGreaseQtyPointStyle, _LubeSenseSettings[4].PointType);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseGreaseQtyPointStyleSize, _LubeSenseSettings[4].PointSize.ToString());
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseGreaseQtyLineStyle, _LubeSenseSettings[4].LineType);
            _Settings.Add(_);

            if (_LubeSenseSettings[4].MaxY) {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseGreaseQtyMaxYValue, _LubeSenseSettings[4].MaxYValue.ToString());
            } else {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.LubeSenseGreaseQtyMaxYValue, "");
            }
            // This closes the LubeSense group at 30 entries: five series of six.
            _Settings.Add(_);

            #endregion LubeSense

            #region Accelero
            /////////////Vibration Acce RMS SETTINGS////////////////////
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowVibAccRMS, Convert.ToInt32(_AcceleroSettings[0].Show).ToString());
            // _AcceleroSettings feeds keys with a Vib prefix rather than its own name. Index 0
            // maps to the VibAccRMS keys.
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibAccRMSLineColor, _AcceleroSettings[0].LineColor.Name);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibAccRMSPointStyle, _AcceleroSettings[0].PointType);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibAccRMSPointStyleSize, _AcceleroSettings[0].PointSize.ToString());
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibAccRMSLineStyle, _AcceleroSettings[0].LineType);
            _Settings.Add(_);

            if (_AcceleroSettings[0].MaxY) {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibAccRMSMaxYValue, _AcceleroSettings[0].MaxYValue.ToString());
            } else {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibAccRMSMaxYValue, "");
            }
            _Settings.Add(_);

            /////////////Vibration Velo RMS SETTINGS////////////////////
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowVibVeloRMS, Convert.ToInt32(_AcceleroSettings[1].Show).ToString());
            // Index 1 maps to the VibVeloRMS keys, so both RMS series come from the same
            // collection.
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibVeloRMSLineColor, _AcceleroSettings[1].LineColor.Name);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibVeloRMSPointStyle, _AcceleroSettings[1].PointType);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibVeloRMSPointStyleSize, _AcceleroSettings[1].PointSize.ToString());
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibVeloRMSLineStyle, _AcceleroSettings[1].LineType);
            _Settings.Add(_);

            if (_AcceleroSettings[1].MaxY) {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibVeloRMSMaxYValue, _AcceleroSettings[1].MaxYValue.ToString());
            } else {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibVeloRMSMaxYValue, "");
            }
            _Settings.Add(_);

            //------------------------Vibration Peak SETTINGS---------------------------
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowVibPeak, Convert.ToInt32(_AcceleroSettings[2].Show).ToString());
            // Index 2 maps to the VibPeak keys, which have no RMS part in their names.
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibPeakLineColor, _AcceleroSettings[2].LineColor.Name);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibPeakPointStyle, _AcceleroSettings[2].PointType);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibPeakPointStyleSize, _AcceleroSettings[2].PointSize.ToString());
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibPeakLineStyle, _AcceleroSettings[2].LineType);
            _Settings.Add(_);

            if (_AcceleroSettings[2].MaxY) {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibPeakMaxYValue, _AcceleroSettings[2].MaxYValue.ToString());
            } else {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibPeakMaxYValue, "");
            }
            _Settings.Add(_);

            //------------------------Vibration Crest Fact SETTINGS---------------------------
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowVibCrestFact, Convert.ToInt32(_AcceleroSettings[3].Show).ToString());
            // Index 3 maps to the VibCrestFact keys, the last element read from this collection.
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibCrestFactLineColor, _AcceleroSettings[3].LineColor.Name);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibCrestFactPointStyle, _AcceleroSettings[3].PointType);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibCrestFactPointStyleSize, _AcceleroSettings[3].PointSize.ToString());
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibCrestFactLineStyle, _AcceleroSettings[3].LineType);
            _Settings.Add(_);

            // Like the US and LubeSense blocks, the max-Y key here uses the CrestFac spelling.
            if (_AcceleroSettings[3].MaxY) {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibCrestFacMaxYValue, _AcceleroSettings[3].MaxYValue.ToString());
            } else {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.VibCrestFacMaxYValue, "");
            }
            _Settings.Add(_);
            #endregion Accelero

            #region Humidity
            //------------------------Humidity Relative value SETTINGS---------------------------
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowHumidityRelValue, Convert.ToInt32(_HumiditySettings[0].Show).ToString());
            // Humidity contributes two series from one collection: index 0 goes to the
            // HumidityRelValue keys and index 1 to the HumidityDryTempValue keys.
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.HumidityRelValueLineColor, _HumiditySettings[0].LineColor.Name);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.HumidityRelValuePointStyle, _HumiditySettings[0].PointType);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.HumidityRelValuePointStyleSize, _HumiditySettings[0].PointSize.ToString());
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.HumidityRelValueLineStyle, _HumiditySettings[0].LineType);
            _Settings.Add(_);

            // A false MaxY stores an empty value, as it does for every series here.
            if (_HumiditySettings[0].MaxY) {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.HumidityRelValueMaxYValue, _HumiditySettings[0].MaxYValue.ToString());
            } else {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.HumidityRelValueMaxYValue, "");
            }
            _Settings.Add(_);

            //------------------------Humidity Dry Temperature SETTINGS---------------------------
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowHumidityDryTempValue, Convert.ToInt32(_HumiditySettings[1].Show).ToString());
            // Index 1 of the humidity collection maps to the HumidityDryTempValue keys. These are
            // separate from the TempValue keys written by the Temperature group below.
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.HumidityDryTempValueLineColor, _HumiditySettings[1].LineColor.Name);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.HumidityDryTempValuePointStyle, _HumiditySettings[1].PointType);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.HumidityDryTempValuePointStyleSize, _HumiditySettings[1].PointSize.ToString());
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.HumidityDryTempValueLineStyle, _HumiditySettings[1].LineType);
            _Settings.Add(_);

            if (_HumiditySettings[1].MaxY) {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.HumidityDryTempValueMaxYValue, _HumiditySettings[1].MaxYValue.ToString());
            } else {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.HumidityDryTempValueMaxYValue, "");
            }
            _Settings.Add(_);
            #endregion Humidity

            #region Temperature
            //------------------------Temperature value SETTINGS---------------------------
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowTempValue, Convert.ToInt32(_TemperatureSettings[0].Show).ToString());
            // Temperature, RPM and MFL each contribute a single series from index 0 of their own
            // collection, so one item is enough in each.
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.TempValueLineColor, _TemperatureSettings[0].LineColor.Name);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.TempValuePointStyle, _TemperatureSettings[0].PointType);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.TempValuePointStyleSize, _TemperatureSettings[0].PointSize.ToString());
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.TempValueLineStyle, _TemperatureSettings[0].LineType);
            _Settings.Add(_);

            if (_TemperatureSettings[0].MaxY) {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.TempValueMaxYValue, _TemperatureSettings[0].MaxYValue.ToString());
            } else {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.TempValueMaxYValue, "");
            }
            _Settings.Add(_);
            #endregion Temperature

            #region RPM
            //------------------------RPM value SETTINGS---------------------------
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowRPMValue, Convert.ToInt32(_RPMSettings[0].Show).ToString());
            // The RPM series writes the same six keys as every other series, under the RPMValue
            // prefix.
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.RPMValueLineColor, _RPMSettings[0].LineColor.Name);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.RPMValuePointStyle, _RPMSettings[0].PointType);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.RPMValuePointStyleSize, _RPMSettings[0].PointSize.ToString());
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.RPMValueLineStyle, _RPMSettings[0].LineType);
            _Settings.Add(_);

            if (_RPMSettings[0].MaxY) {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.RPMValueMaxYValue, _RPMSettings[0].MaxYValue.ToString());
            } else {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.RPMValueMaxYValue, "");
            }
            _Settings.Add(_);
            #endregion RPM

            #region MFL
            //------------------------MFL value SETTINGS---------------------------
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowMFLValue, Convert.ToInt32(_MFLSettings[0].Show).ToString());
            // The MFL series is the last of the 18 per-series blocks; its six entries complete the
            // 108 series entries.
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.MFLValueLineColor, _MFLSettings[0].LineColor.Name);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.MFLValuePointStyle, _MFLSettings[0].PointType);
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.MFLValuePointStyleSize, _MFLSettings[0].PointSize.ToString());
            _Settings.Add(_);
            _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.MFLValueLineStyle, _MFLSettings[0].LineType);
            _Settings.Add(_);

            if (_MFLSettings[0].MaxY) {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.MFLValueMaxYValue, _MFLSettings[0].MaxYValue.ToString());
            } else {
                _ = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.MFLValueMaxYValue, "");
            }
            // After this Add, every series read from the seven collections has written its max-Y
            // key, either set or empty.
            _Settings.Add(_);
            #endregion MFL

            //------------------------General SETTINGS---------------------------
            SysConfig ShowAlarms = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowAlarms, Convert.ToInt32(ucShowAlarm.Checked).ToString());
            // The general flags come from the ucShowAlarm and ucShowEvents checkboxes on the form
            // instead of a settings collection, and they are held in named locals rather than the
            // shared variable. Checked true is stored as "1" and false as "0".
            _Settings.Add(ShowAlarms);
            SysConfig ShowEvents = new SysConfig(SysConfigTypes.StaticTrending_MainGraph, StaticTrendingGraphSettings.ShowEvents, Convert.ToInt32(ucShowEvents.Checked).ToString());
            // ShowEvents is the last entry appended, so it ends up as the final item the method
            // adds to _Settings.
            _Settings.Add(ShowEvents);
        }

    }
}
