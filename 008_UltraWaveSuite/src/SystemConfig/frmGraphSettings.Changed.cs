using Gigasoft.ProEssentials.Enums;
using static UltraWave_Suite.SystemConfig.SysConfigBusinessLogic;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace UltraWave_Suite.SystemConfig
{
    public partial class frmGraphSettings : Form
    {
        //Check whether there is changes default settings
        private bool GraphSettingsChanged()
        {
            string value;

            //Static Trend Defaults
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_Defaults.GetHashCode(), StaticTrendingDefaults.GraphBackGroundColor.GetHashCode());
            if (ucpGraphBackground.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_Defaults.GetHashCode(), StaticTrendingDefaults.GraphForeGroundColor.GetHashCode());
            if (ucpGraphForeground.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_Defaults.GetHashCode(), StaticTrendingDefaults.DeskBackGroundColor.GetHashCode());
            if (ucpDeskBackground.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_Defaults.GetHashCode(), StaticTrendingDefaults.DeskForeGroundColor.GetHashCode());
            if (ucpDeskForeground.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_Defaults.GetHashCode(), StaticTrendingDefaults.EventColor.GetHashCode());
            if (ucpEventColor.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_Defaults.GetHashCode(), StaticTrendingDefaults.LabelFont.GetHashCode());
            if (cbStaticTrendLabelFont.Text != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_Defaults.GetHashCode(), StaticTrendingDefaults.LabelBold.GetHashCode());
            Int32 intValue = Convert.ToInt32(chkStaticTrendLabelBold.Checked);
            if (intValue.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_Defaults.GetHashCode(), StaticTrendingDefaults.LabelItalic.GetHashCode());
            intValue = Convert.ToInt32(chkStaticTrendLabelItalic.Checked);
            if (intValue.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_Defaults.GetHashCode(), StaticTrendingDefaults.LabelUnderline.GetHashCode());
            intValue = Convert.ToInt32(chkStaticTrendLabelUnderline.Checked);
            if (intValue.ToString() != value)
                return true;




            //Time Domain Graph Settings
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.GraphBackGroundColor.GetHashCode());
            if (ucpTimeDomainGraphBackground.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.GraphForeGroundColor.GetHashCode());
            if (ucpTimeDomainGraphForeground.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.DeskBackGroundColor.GetHashCode());
            if (ucpTimeDomainDeskBackground.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.DeskForeGroundColor.GetHashCode());
            if (ucpTimeDomainDeskForeground.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.Line1Color.GetHashCode());
            if (ucpTimeDomainCurveColor.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.LabelFont.GetHashCode());
            if (cbTimeDomainLabelFont.Text != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.LabelBold.GetHashCode());
            intValue = Convert.ToInt32(chkTimeDomainLabelBold.Checked);
            if (intValue.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.LabelItalic.GetHashCode());
            intValue = Convert.ToInt32(chkTimeDomainLabelItalic.Checked);
            if (intValue.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.LabelUnderline.GetHashCode());
            intValue = Convert.ToInt32(chkTimeDomainLabelUnderline.Checked);
            if (intValue.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.TimeDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.MaxYValue.GetHashCode());
            if (MaxYChanged(value, ucTimeDomainY.Checked, Convert.ToDouble(unTimeDomainY.Value)))
                return true;



            //Frequency Domain Graph Settings
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.GraphBackGroundColor.GetHashCode());
            if (ucpFreqDomainGraphBackground.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.GraphForeGroundColor.GetHashCode());
            if (ucpFreqDomainGraphForeground.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.DeskBackGroundColor.GetHashCode());
            if (ucpFreqDomainDeskBackground.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.DeskForeGroundColor.GetHashCode());
            if (ucpFreqDomainDeskForeground.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.Line1Color.GetHashCode());
            if (ucpFreqDomainCurveColor.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.LabelFont.GetHashCode());
            if (cbFreqDomainLabelFont.Text != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.LabelBold.GetHashCode());
            intValue = Convert.ToInt32(chkFreqDomainLabelBold.Checked);
            if (intValue.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.LabelItalic.GetHashCode());
            intValue = Convert.ToInt32(chkFreqDomainLabelItalic.Checked);
            if (intValue.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.LabelUnderline.GetHashCode());
            intValue = Convert.ToInt32(chkFreqDomainLabelUnderline.Checked);
            if (intValue.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.FrequencyDomain_Graph_Defaults.GetHashCode(), GraphDomainDefaults.MaxYValue.GetHashCode());
            if (MaxYChanged(value, ucFreqDomainY.Checked, Convert.ToDouble(unFreqDomainY.Value)))
                return true;



            //Lube Initial Base Line Graph Settings
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), GraphDomainDefaults.GraphBackGroundColor.GetHashCode());
            if (ucpInitialBaseLineGraphBackground.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), GraphDomainDefaults.GraphForeGroundColor.GetHashCode());
            if (ucpInitialBaseLineGraphForeground.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), GraphDomainDefaults.DeskBackGroundColor.GetHashCode());
            if (ucpInitialBaseLineDeskBackground.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), GraphDomainDefaults.DeskForeGroundColor.GetHashCode());
            if (ucpInitialBaseLineDeskForeground.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), GraphDomainDefaults.Line1Color.GetHashCode());
            if (ucpInitialLineColor.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), GraphDomainDefaults.Line2Color.GetHashCode());
            if (ucpBaseLineColor.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), GraphDomainDefaults.LabelFont.GetHashCode());
            if (cbInitialBaseLineLabelFont.Text != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), GraphDomainDefaults.LabelBold.GetHashCode());
            intValue = Convert.ToInt32(chkInitialBaseLineLabelBold.Checked);
            if (intValue.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), GraphDomainDefaults.LabelItalic.GetHashCode());
            intValue = Convert.ToInt32(chkInitialBaseLineLabelItalic.Checked);
            if (intValue.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), GraphDomainDefaults.LabelUnderline.GetHashCode());
            intValue = Convert.ToInt32(chkInitialBaseLineLabelUnderline.Checked);
            if (intValue.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.LubeInitial_BaseLine_Defaults.GetHashCode(), GraphDomainDefaults.MaxYValue.GetHashCode());
            if (MaxYChanged(value, ucInitialBaseLineY.Checked, Convert.ToDouble(unInitialBaseLineY.Value)))
                return true;



            //Static Trend Measurement Settings
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_Defaults.GetHashCode(), StaticTrendingDefaults.MeasureLimit_All.GetHashCode());
            if ((value != string.Empty && optAllMes.Checked != true) ||
                  value == string.Empty && optAllMes.Checked == true)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_Defaults.GetHashCode(), StaticTrendingDefaults.MeasureLimit_Recent.GetHashCode());
            if ((value != string.Empty && optMostRecent.Checked != true) ||
                (value == string.Empty && optMostRecent.Checked == true))
                return true;

            if (value != string.Empty)
            {
                if (optMostRecent.Checked == true)
                    if (txtMostResNumber.Value.ToString() != value)
                        return true;
            }

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_Defaults.GetHashCode(), StaticTrendingDefaults.MeasureLimit_DateRange.GetHashCode());
            if ((value != string.Empty && optDateRange.Checked != true) ||
                (value == string.Empty && optDateRange.Checked == true))
                return true;

            if (value != string.Empty)
            {
                if (optDateRange.Checked == true)
                    if (dtpMesFrom.DateTime.ToString("dd/MMM/yyyy HH:mm:ss") + "," +
                         dtpMesTo.DateTime.ToString("dd/MMM/yyyy HH:mm:ss") != value)
                        return true;
            }

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_Defaults.GetHashCode(), StaticTrendingDefaults.MeasureLimit_FromEvent.GetHashCode());
            if ((value != string.Empty && optMesEvent.Checked != true) ||
                (value == string.Empty && optMesEvent.Checked == true))
                return true;

            if (value != string.Empty)
            {
                if (optMesEvent.Checked == true)
                    if ((ucEvents.Value).ToString() != value)
                        return true;
            }




            //Static Trend Graph Settings 
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.AxisLineColor.GetHashCode());
            if (ucpXLineColor.Color.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.XAxisShowGridLines.GetHashCode());
            if (Convert.ToInt32(ucXMajorGrid.Checked).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.YAxisShowGridLines.GetHashCode());
            if (Convert.ToInt32(ucXMinorGrid.Checked).ToString() != value)
                return true;


            //Ultrasound RMS
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowUSRMS.GetHashCode());
            if (Convert.ToInt32(_USSettings[0].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USRMSLineColor.GetHashCode());
            if (_USSettings[0].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USRMSLineStyle.GetHashCode());
            if (_USSettings[0].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USRMSPointStyle.GetHashCode());
            if (_USSettings[0].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USRMSPointStyleSize.GetHashCode());
            if (_USSettings[0].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USRMSMaxYValue.GetHashCode());
            if (MaxYChanged(value, _USSettings[0].MaxY, _USSettings[0].MaxYValue))
                return true;



            //Ultrasound RMS Max
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowUSMaxRMS.GetHashCode());
            if (Convert.ToInt32(_USSettings[1].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USMaxRMSLineColor.GetHashCode());
            if (_USSettings[1].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USMaxRMSLineStyle.GetHashCode());
            if (_USSettings[1].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USMaxRMSPointStyle.GetHashCode());
            if (_USSettings[1].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USMaxRMSPointStyleSize.GetHashCode());
            if (_USSettings[1].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USMaxRMSMaxYValue.GetHashCode());
            if (MaxYChanged(value, _USSettings[1].MaxY, _USSettings[1].MaxYValue))
                return true;


            //Ultrasound RealPeak
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowUSRealPeak.GetHashCode());
            if (Convert.ToInt32(_USSettings[2].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USRealPeakLineColor.GetHashCode());
            if (_USSettings[2].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USRealPeakLineStyle.GetHashCode());
            if (_USSettings[2].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USRealPeakPointStyle.GetHashCode());
            if (_USSettings[2].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USRealPeakPointStyleSize.GetHashCode());
            if (_USSettings[2].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USRealPeakMaxYValue.GetHashCode());
            if (MaxYChanged(value, _USSettings[2].MaxY, _USSettings[2].MaxYValue))
                return true;


            //Ultrasound CrestFact
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowUSCrestFact.GetHashCode());
            if (Convert.ToInt32(_USSettings[3].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USCrestFactLineColor.GetHashCode());
            if (_USSettings[3].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USCrestFactLineStyle.GetHashCode());
            if (_USSettings[3].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USCrestFactPointStyle.GetHashCode());
            if (_USSettings[3].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USCrestFactPointStyleSize.GetHashCode());
            if (_USSettings[3].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.USCrestFacMaxYValue.GetHashCode());
            if (MaxYChanged(value, _USSettings[3].MaxY, _USSettings[3].MaxYValue))
                return true;


            //LubeSense RMS
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowLubeSenseRMS.GetHashCode());
            if (Convert.ToInt32(_LubeSenseSettings[0].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseRMSLineColor.GetHashCode());
            if (_LubeSenseSettings[0].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseRMSLineStyle.GetHashCode());
            if (_LubeSenseSettings[0].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseRMSPointStyle.GetHashCode());
            if (_LubeSenseSettings[0].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseRMSPointStyleSize.GetHashCode());
            if (_LubeSenseSettings[0].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseRMSMaxYValue.GetHashCode());
            if (MaxYChanged(value, _LubeSenseSettings[0].MaxY, _LubeSenseSettings[0].MaxYValue))
                return true;



            //LubeSense RMS Max
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowLubeSenseMaxRMS.GetHashCode());
            if (Convert.ToInt32(_LubeSenseSettings[1].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseMaxRMSLineColor.GetHashCode());
            if (_LubeSenseSettings[1].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseMaxRMSLineStyle.GetHashCode());
            if (_LubeSenseSettings[1].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseMaxRMSPointStyle.GetHashCode());
            if (_LubeSenseSettings[1].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseMaxRMSPointStyleSize.GetHashCode());
            if (_LubeSenseSettings[1].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseMaxRMSMaxYValue.GetHashCode());
            if (MaxYChanged(value, _LubeSenseSettings[1].MaxY, _LubeSenseSettings[1].MaxYValue))
                return true;


            //LubeSense RealPeak
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowLubeSenseRealPeak.GetHashCode());
            if (Convert.ToInt32(_LubeSenseSettings[2].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseRealPeakLineColor.GetHashCode());
            if (_LubeSenseSettings[2].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseRealPeakLineStyle.GetHashCode());
            if (_LubeSenseSettings[2].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseRealPeakPointStyle.GetHashCode());
            if (_LubeSenseSettings[2].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseRealPeakPointStyleSize.GetHashCode());
            if (_LubeSenseSettings[2].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseRealPeakMaxYValue.GetHashCode());
            if (MaxYChanged(value, _LubeSenseSettings[2].MaxY, _LubeSenseSettings[2].MaxYValue))
                return true;


            //LubeSense CrestFact
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowLubeSenseCrestFact.GetHashCode());
            if (Convert.ToInt32(_LubeSenseSettings[3].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseCrestFactLineColor.GetHashCode());
            if (_LubeSenseSettings[3].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseCrestFactLineStyle.GetHashCode());
            if (_LubeSenseSettings[3].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseCrestFactPointStyle.GetHashCode());
            if (_LubeSenseSettings[3].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseCrestFactPointStyleSize.GetHashCode());
            if (_LubeSenseSettings[3].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseCrestFacMaxYValue.GetHashCode());
            if (MaxYChanged(value, _LubeSenseSettings[3].MaxY, _LubeSenseSettings[3].MaxYValue))
                return true;



            //LubeSense Grease Quantity
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowLubeSenseGreaseQty.GetHashCode());
            if (Convert.ToInt32(_LubeSenseSettings[4].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseGreaseQtyLineColor.GetHashCode());
            if (_LubeSenseSettings[4].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseGreaseQtyLineStyle.GetHashCode());
            if (_LubeSenseSettings[4].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseGreaseQtyPointStyle.GetHashCode());
            if (_LubeSenseSettings[4].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseGreaseQtyPointStyleSize.GetHashCode());
            if (_LubeSenseSettings[4].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.LubeSenseGreaseQtyMaxYValue.GetHashCode());
            if (MaxYChanged(value, _LubeSenseSettings[4].MaxY, _LubeSenseSettings[4].MaxYValue))
                return true;


            //Vibro Accero RMS
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowVibAccRMS.GetHashCode());
            if (Convert.ToInt32(_AcceleroSettings[0].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibAccRMSLineColor.GetHashCode());
            if (_AcceleroSettings[0].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibAccRMSLineStyle.GetHashCode());
            if (_AcceleroSettings[0].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibAccRMSPointStyle.GetHashCode());
            if (_AcceleroSettings[0].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibAccRMSPointStyleSize.GetHashCode());
            if (_AcceleroSettings[0].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibAccRMSMaxYValue.GetHashCode());
            if (MaxYChanged(value, _AcceleroSettings[0].MaxY, _AcceleroSettings[0].MaxYValue))
                return true;



            //Vibro Peak
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowVibPeak.GetHashCode());
            if (Convert.ToInt32(_AcceleroSettings[1].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibPeakLineColor.GetHashCode());
            if (_AcceleroSettings[1].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibPeakLineStyle.GetHashCode());
            if (_AcceleroSettings[1].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibPeakPointStyle.GetHashCode());
            if (_AcceleroSettings[1].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibPeakPointStyleSize.GetHashCode());
            if (_AcceleroSettings[1].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibPeakMaxYValue.GetHashCode());
            if (MaxYChanged(value, _AcceleroSettings[1].MaxY, _AcceleroSettings[1].MaxYValue))
                return true;



            //Vibro crest fact 
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowVibCrestFact.GetHashCode());
            if (Convert.ToInt32(_AcceleroSettings[2].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibCrestFactLineColor.GetHashCode());
            if (_AcceleroSettings[2].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibCrestFactLineStyle.GetHashCode());
            if (_AcceleroSettings[2].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibCrestFactPointStyle.GetHashCode());
            if (_AcceleroSettings[2].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibCrestFactPointStyleSize.GetHashCode());
            if (_AcceleroSettings[2].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibCrestFacMaxYValue.GetHashCode());
            if (MaxYChanged(value, _AcceleroSettings[2].MaxY, _AcceleroSettings[2].MaxYValue))
                return true;




            //Vibro RMS velocity
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowVibVeloRMS.GetHashCode());
            if (Convert.ToInt32(_AcceleroSettings[3].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibVeloRMSLineColor.GetHashCode());
            if (_AcceleroSettings[3].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibVeloRMSLineStyle.GetHashCode());
            if (_AcceleroSettings[3].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibVeloRMSPointStyle.GetHashCode());
            if (_AcceleroSettings[3].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibVeloRMSPointStyleSize.GetHashCode());
            if (_AcceleroSettings[3].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.VibVeloRMSMaxYValue.GetHashCode());
            if (MaxYChanged(value, _AcceleroSettings[3].MaxY, _AcceleroSettings[3].MaxYValue))
                return true;


            //Humidity Relative Humidity
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowHumidityRelValue.GetHashCode());
            if (Convert.ToInt32(_HumiditySettings[0].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.HumidityRelValueLineColor.GetHashCode());
            if (_HumiditySettings[0].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.HumidityRelValueLineStyle.GetHashCode());
            if (_HumiditySettings[0].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.HumidityRelValuePointStyle.GetHashCode());
            if (_HumiditySettings[0].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.HumidityRelValuePointStyleSize.GetHashCode());
            if (_HumiditySettings[0].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.HumidityRelValueMaxYValue.GetHashCode());
            if (MaxYChanged(value, _HumiditySettings[0].MaxY, _HumiditySettings[0].MaxYValue))
                return true;



            //Humidity Dry Temperature
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowHumidityDryTempValue.GetHashCode());
            if (Convert.ToInt32(_HumiditySettings[1].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.HumidityDryTempValueLineColor.GetHashCode());
            if (_HumiditySettings[1].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.HumidityDryTempValueLineStyle.GetHashCode());
            if (_HumiditySettings[1].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.HumidityDryTempValuePointStyle.GetHashCode());
            if (_HumiditySettings[1].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.HumidityDryTempValuePointStyleSize.GetHashCode());
            if (_HumiditySettings[1].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.HumidityDryTempValueMaxYValue.GetHashCode());
            if (MaxYChanged(value, _HumiditySettings[1].MaxY, _HumiditySettings[1].MaxYValue))
                return true;



            //Temperature
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowTempValue.GetHashCode());
            if (Convert.ToInt32(_TemperatureSettings[0].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.TempValueLineColor.GetHashCode());
            if (_TemperatureSettings[0].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.TempValueLineStyle.GetHashCode());
            if (_TemperatureSettings[0].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.TempValuePointStyle.GetHashCode());
            if (_TemperatureSettings[0].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.TempValuePointStyleSize.GetHashCode());
            if (_TemperatureSettings[0].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.TempValueMaxYValue.GetHashCode());
            if (MaxYChanged(value, _TemperatureSettings[0].MaxY, _TemperatureSettings[0].MaxYValue))
                return true;



            //RPM
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowRPMValue.GetHashCode());
            if (Convert.ToInt32(_RPMSettings[0].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.RPMValueLineColor.GetHashCode());
            if (_RPMSettings[0].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.RPMValueLineStyle.GetHashCode());
            if (_RPMSettings[0].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.RPMValuePointStyle.GetHashCode());
            if (_RPMSettings[0].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.RPMValuePointStyleSize.GetHashCode());
            if (_RPMSettings[0].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.RPMValueMaxYValue.GetHashCode());
            if (MaxYChanged(value, _RPMSettings[0].MaxY, _RPMSettings[0].MaxYValue))
                return true;


            //MFL
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowMFLValue.GetHashCode());
            if (Convert.ToInt32(_MFLSettings[0].Show).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.MFLValueLineColor.GetHashCode());
            if (_MFLSettings[0].LineColor.Name != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.MFLValueLineStyle.GetHashCode());
            if (_MFLSettings[0].LineType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.MFLValuePointStyle.GetHashCode());
            if (_MFLSettings[0].PointType != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.MFLValuePointStyleSize.GetHashCode());
            if (_MFLSettings[0].PointSize.ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.MFLValueMaxYValue.GetHashCode());
            if (MaxYChanged(value, _MFLSettings[0].MaxY, _MFLSettings[0].MaxYValue))
                return true;




            //Show Alarms and Events
            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowAlarms.GetHashCode());
            if (Convert.ToInt32(ucShowAlarm.Checked).ToString() != value)
                return true;

            value = RetrieveLastDefaultSettingSchema(SysConfigTypes.StaticTrending_MainGraph.GetHashCode(), StaticTrendingGraphSettings.ShowEvents.GetHashCode());
            if (Convert.ToInt32(ucShowEvents.Checked).ToString() != value)
                return true;

            return false;
        }


    }
}
