using System;
using System.Collections.Generic;

namespace UltraWave_Suite.SystemConfig
{
    partial class frmBasicTrendingDefaults
    {
        private void AddOverlaySettings(SysConfigBusinessLogic.SysConfigTypes ConfigType, List<SysConfig> OverlaySettings)
        {
            SysConfig trendingSetting;
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSRMSAxis, Convert.ToInt32(ucShowOverUSRMS.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRMSAxisLineColor, ucpOverUSRMSColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRMSAxisThikness_PointStyle, nOverUSRMSThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRMSAxisStyle, ucOverlayUSRMSLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);

            if (ucOverUSRMSY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRMSMaxYValue, unOverUSRMSY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRMSMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);

            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSMaxRMSAxis, Convert.ToInt32(ucShowOverUSMaxRMS.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USMaxRMSAxisLineColor, ucpOverUSMaxRMSColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USMaxRMSAxisThikness_PointStyle, nOverUSMaxRMSThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USMaxRMSAxisStyle, ucOverUSMaxRMSLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);

            if (ucOverUSMaxRMSY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USMaxRMSMaxYValue, unOverUSMaxRMSY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USMaxRMSMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);

            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSRealPeakAxis, Convert.ToInt32(ucShowOverUSPeak.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRealPeakAxisLineColor, ucpOverUSPeakColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRealPeakAxisThikness_PointStyle, nOverUSPeakThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRealPeakAxisStyle, ucOverUSPeakLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            
            if (ucOverUSPeakY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRealPeakMaxYValue, unOverUSPeakY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USRealPeakMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);

            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSCrestFacAxis, Convert.ToInt32(ucShowOverUSCrest.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USCrestFacAxisLineColor, ucpOverUSCrestColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USCrestFacAxisThikness_PointStyle, nOverUSCrestThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USCrestFacAxisStyle, ucOverUSCrestLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);

            if (ucOverUSCFY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USCrestFacMaxYValue, unOverUSCFY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.USCrestFacMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);

            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseRMSAxis, Convert.ToInt32(ucShowOverLubeSenseRMS.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRMSAxisLineColor, ucpOverLubeSenseRMSColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRMSAxisThikness_PointStyle, nOverLubeSenseRMSThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRMSAxisStyle, ucOverLubeSenseRMSLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);

            if (ucOverLubeSenseRMSY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRMSMaxYValue, unOverLubeSenseRMSY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRMSMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);

            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseMaxRMSAxis, Convert.ToInt32(ucShowOverLubeSenseMaxRMS.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseMaxRMSAxisLineColor, ucpOverLubeSenseMaxRMSColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseMaxRMSAxisThikness_PointStyle, nOverLubeSenseMaxRMSThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseMaxRMSAxisStyle, ucOverLubeSenseMaxRMSLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);

            if (ucOverLubeSenseMaxRMSY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseMaxRMSMaxYValue, unOverLubeSenseMaxRMSY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseMaxRMSMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseRealPeakAxis, Convert.ToInt32(ucShowOverLubeSensePeak.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRealPeakAxisLineColor, ucpOverLubeSensePeakColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRealPeakAxisThikness_PointStyle, nOverLubeSensePeakThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRealPeakAxisStyle, ucOverLubeSensePeakLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);

            if (ucOverLubeSensePeakY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRealPeakMaxYValue, unOverLubeSensePeakY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseRealPeakMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);

            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseCrestFacAxis, Convert.ToInt32(ucShowOverLubeSenseCrest.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseCrestFacAxisLineColor, ucpOverLubeSenseCrestColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseCrestFacAxisThikness_PointStyle, nOverLubeSenseCrestThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseCrestFacAxisStyle, ucOverLubeSenseCrestLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);

            if (ucOverLubeSenseCFY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseCrestFacMaxYValue, unOverLubeSenseCFY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseCrestFacMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);

            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseGreaseQtyAxis, Convert.ToInt32(ucShowOverLubeSenseGreaseQty.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseGreaseQtyAxisLineColor, ucpOverLubeSenseGreaseQtyColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseGreaseQtyAxisThikness_PointStyle, nOverLubeSenseGreaseQtyThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseGreaseQtyAxisStyle, ucOverLubeSenseGreaseQtyLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);

            if (ucOverLubeSenseGreaseQtyY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseGreaseQtyMaxYValue, unOverLubeSenseGreaseQtyY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseGreaseQtyMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);

            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowVibAccRMSAxis, Convert.ToInt32(ucShowOverVibAccRMS.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibAccRMSAxisLineColor, ucpOverVibAccRMSColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibAccRMSAxisThikness_PointStyle, nOverVibRMSAccThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibAccRMSAxisStyle, ucOverVibRMSAccLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);

            if (ucOverVibAccRMSY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibAccRMSMaxYValue, unOverVibAccRMSY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibAccRMSMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);

            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowVibVeloRMSAxis, Convert.ToInt32(ucShowOverVibVeloRMS.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibVeloRMSAxisLineColor, ucpOverVibVeloRMSColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibVeloRMSAxisThikness_PointStyle, nOverVibVeloRMSThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibVeloRMSAxisStyle, ucOverVibVeloRMSLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);

            if (ucOverVibVeloRMSY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibVeloRMSMaxYValue, unOverVibVeloRMSY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibVeloRMSMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);

            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowVibPeakAxis, Convert.ToInt32(ucShowOverVibAccPeak.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibPeakAxisLineColor, ucpOverVibAccPeakColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibPeakAxisThikness_PointStyle, nOverVibAccPeakThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibPeakAxisStyle, ucOverVibAccPeakLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);

            if (ucOverVibAccPeakY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibPeakMaxYValue, unOverVibAccPeakY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibPeakMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);

            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowVibCrestFacAxis, Convert.ToInt32(ucShowOverVibAccCrest.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibCrestFacAxisLineColor, ucpOverVibAccCrestColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibCrestFacAxisThikness, nOverVibAccCFThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibCrestFacAxisStyle, ucOverVibAccCFLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);

            if (ucOverVibAccCrestY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibCrestFacMaxYValue, unOverVibAccCrestY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibCrestFacMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);

            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowHumidityRelValueAxis, Convert.ToInt32(ucShowOverHumRelHum.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityRelValueAxisLineColor, ucpOverHumRelHumColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityRelValueAxisThikness_PointStyle, nOverHumRelHumThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityRelValueAxisStyle, ucOverHumRelHumLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);

            if (ucOverHumRelHumY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityRelValueMaxYValue, unOverHumRelHumY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityRelValueMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);

            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowHumidityDryTempValueAxis, Convert.ToInt32(ucShowOverHumDryTemp.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityDryTempValueAxisLineColor, ucpOverHumDryTempColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityDryTempValueAxisThikness_PointStyle, nOverHumDryTempThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityDryTempValueAxisStyle, ucOverHumDryTempLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);

            if (ucOverHumDryTempY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityDryTempValueMaxYValue, unOverHumDryTempY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityDryTempValueMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);

            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowTempValueAxis, Convert.ToInt32(ucShowOverTempValue.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.TempValueAxisLineColor, ucpOverTempValueColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.TempValueAxisThikness_PointStyle, nOverTempThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.TempValueAxisStyle, ucOverTempLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);

            if (ucOverTempValueY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.TempValueMaxYValue, unOverTempValueY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.TempValueMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);

            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowRPMValueAxis, Convert.ToInt32(ucShowOverRPM.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.RPMValueAxisLineColor, ucpOverRPMColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.RPMValueAxisThikness_PointStyle, nOverRPMThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.RPMValueAxisStyle, ucOverRPMLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);

            if (ucOverRPMY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.RPMValueMaxYValue, unOverRPMY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.RPMValueMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);

            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowMFLValueAxis, Convert.ToInt32(ucShowOverMFL.Checked).ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.MFLValueAxisLineColor, ucpOverMFLColor.Color.Name);
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.MFLValueAxisThikness_PointStyle, nOverMFLThikness.Value.ToString());
            OverlaySettings.Add(trendingSetting);
            trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.MFLValueAxisStyle, ucOverMFLLineStyle.Value.ToString());
            OverlaySettings.Add(trendingSetting);

            if (ucOverMFLY.Checked)
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.MFLValueMaxYValue, unOverMFLY.Value.ToString());
            }
            else
            {
                trendingSetting = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.MFLValueMaxYValue, "");
            }
            OverlaySettings.Add(trendingSetting);

            SysConfig showAlarm = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowAlarms, Convert.ToInt32(ucOverShowAlarm.Checked).ToString());
            OverlaySettings.Add(showAlarm);

            SysConfig showEvent = new SysConfig(ConfigType, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowEvents, Convert.ToInt32(ucOverShowEvents.Checked).ToString());
            OverlaySettings.Add(showEvent);
        }
    }
}
