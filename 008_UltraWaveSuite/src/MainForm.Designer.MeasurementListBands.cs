/*
 * Defines the measurement grid layout: a header-less root band with ten child bands, whose columns
 * are positioned, captioned from resources and set to select whole rows.
 */
using System.Collections.Generic;

using System.ComponentModel;
using System.Data;
using System.Windows.Forms;



using Microsoft.Win32;

using System.Management;


using Wav2Flac;
using FSM.DotNetSSH;
using System.Linq.Expressions;
using System.Xml.Serialization;

namespace UltraWave_Suite
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Initialisation
        /// <summary>
        /// The root band (parent -1) is added to BandsSerializer first, because every child band
        /// gives 0 as its parent index.
        /// </summary>
        private void InitializeComponentPart2()
        {  
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand20 = new Infragistics.Win.UltraWinGrid.UltraGridBand("MeasureViewList", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CategoryID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CategoryName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BasicFullHumidityViewList");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BasicFullMeasureViewList");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExtMeasureViewList");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BasicFullAcceleroViewList");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AcceleroDynamicMeasureViewList");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RPMFullViewList");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MFLFullViewList");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TemperatureFullViewList");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LubeStaticFullMeasureViewList");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LubeExtendMeasureViewList");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand21 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BasicFullHumidityViewList", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CategoryID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmIcon");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmLevelName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredPrimeValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DewPointValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredRelativeHumidityValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoftID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsMannual");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OperatorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn82 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsDataNotCollected", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BackToOperation", 1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand22 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BasicFullMeasureViewList", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CategoryID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn88 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmIcon");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn89 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmLevelName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn90 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredPrimeValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn91 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredPeak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn95 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredRealPeak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn108 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CrestFactor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn109 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoftID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn110 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn111 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn112 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn113 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsMannual");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn114 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn115 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn116 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sensitivity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn117 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn118 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn127 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ResonantFrequency");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn128 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MixerFrequency");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn134 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Recordtime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn135 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OperatorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn136 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsDataNotCollected", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn139 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BackToOperation", 1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand23 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ExtMeasureViewList", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn140 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn141 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CategoryID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn142 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WaveFileName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn147 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SampleRate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn148 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NoOfSamples");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn151 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BitsPerSample");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn152 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoftID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn153 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn154 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn155 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn156 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsMannual");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn157 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn158 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn159 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sensitivity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn160 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn161 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn162 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ResonantFrequency");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn163 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MixerFrequency");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn164 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LengthInSeconds");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn165 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OperatorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn166 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmIcon", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn167 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmLevelName", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn168 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredPrimeValue", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn169 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredPeak", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn170 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredRealPeak", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn171 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CrestFactor", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn172 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsDataNotCollected", 6);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn173 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LubeAlarmIcon", 7);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn174 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LubeAlarmLevelName", 8);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn175 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GreaseType", 9);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn176 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NbGreaseShot", 10);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn177 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GreaseQty", 11);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn178 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BackToOperation", 12);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand24 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BasicFullAcceleroViewList", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn179 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn180 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CategoryID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn181 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmIcon");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn182 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmLevelName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn183 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredPrimeValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn184 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredRealPeak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn185 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CrestFactor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn186 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Speed");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn187 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoftID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn188 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn189 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn192 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn193 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsMannual");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn194 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn195 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn196 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sensitivity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn197 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn198 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn199 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ResonantFrequency");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn200 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MixerFrequency");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn201 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Recordtime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn202 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OperatorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn203 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsDataNotCollected", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn204 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BackToOperation", 1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand25 = new Infragistics.Win.UltraWinGrid.UltraGridBand("AcceleroDynamicMeasureViewList", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn205 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn206 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CategoryID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn207 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WaveFileName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn208 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SampleRate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn209 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NoOfSamples");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn210 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BitsPerSample");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn211 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoftID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn212 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn213 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn214 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn215 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsMannual");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn216 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn217 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn218 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sensitivity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn219 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn220 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn221 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ResonantFrequency");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn222 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MixerFrequency");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn223 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LengthInSeconds");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn224 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OperatorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn225 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmIcon", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn226 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Level Name", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn227 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredPrimeValue", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn228 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredRealPeak", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn229 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CrestFactor", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn230 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Speed", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn231 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsDataNotCollected", 6);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn232 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BackToOperation", 7);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand26 = new Infragistics.Win.UltraWinGrid.UltraGridBand("RPMFullViewList", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn233 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn234 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CategoryID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn235 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmIcon");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn236 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmLevelName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn237 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredPrimeValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn238 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoftID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn239 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn240 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn241 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn242 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsMannual");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn243 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn244 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn245 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn246 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn247 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OperatorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn248 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsDataNotCollected", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn249 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BackToOperation", 1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand27 = new Infragistics.Win.UltraWinGrid.UltraGridBand("MFLFullViewList", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn250 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn251 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CategoryID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn252 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmIcon");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn253 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmLevelName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn254 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredPrimeValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn255 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoftID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn256 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn257 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn258 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn259 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsMannual");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn260 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn261 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn262 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn263 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn264 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OperatorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn265 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsDataNotCollected", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn266 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BackToOperation", 1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand28 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TemperatureFullViewList", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn267 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn268 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CategoryID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn269 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmIcon");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn270 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmLevelName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn271 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredPrimeValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn272 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Emissivity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn273 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoftID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn274 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn275 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn276 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn277 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsMannual");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn278 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn279 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn280 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn281 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn282 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OperatorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn283 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsDataNotCollected", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn284 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BackToOperation", 1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand29 = new Infragistics.Win.UltraWinGrid.UltraGridBand("LubeStaticFullMeasureViewList", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn285 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn286 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CategoryID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn287 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmIcon");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn288 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmLevelName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn289 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredPrimeValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn294 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredPeak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn296 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredRealPeak");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn300 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CrestFactor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn303 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LubeAlarmIcon");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn304 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LubeAlarmLevelName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn305 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GreaseType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn306 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NbGreaseShot");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn307 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GreaseQty");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn308 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoftID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn309 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn310 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn311 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn312 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsMannual");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn313 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn314 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn315 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sensitivity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn316 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn317 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentLCDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn318 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ResonantFrequency");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn319 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MixerFrequency");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn320 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Recordtime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn321 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OperatorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn322 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsDataNotCollected", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn323 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BackToOperation", 1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand30 = new Infragistics.Win.UltraWinGrid.UltraGridBand("LubeExtendMeasureViewList", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn290 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn291 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CategoryID", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn292 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WaveFileName", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn293 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SampleRate", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn295 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NoOfSamples", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn297 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BitsPerSample", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn298 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoftID", 6);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn299 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorName", 7);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn301 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementDate", 8);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn302 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasurementTime", 9);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn324 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsMannual", 10);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn325 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorSerial", 11);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn326 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentSerial", 12);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn327 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sensitivity", 13);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn328 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorLCDateTime", 14);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn329 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InstrumentLCDateTime", 15);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn330 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ResonantFrequency", 16);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn331 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MixerFrequency", 17);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn332 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LenghtInSeconds", 18);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn333 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OperatorName", 19);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn334 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmIcon", 20);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn335 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlarmLevelName", 21);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn336 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredPrimeValue", 22);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn337 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredPeak", 23);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn338 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MeasuredRealPeak", 24);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn339 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CrestFactor", 25);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn340 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsDataNotCollected", 26);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn341 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LubeAlarmIcon", 27);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn342 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LubeAlarmLevelName", 28);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn343 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GreaseType", 29);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn344 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NbGreaseShot", 30);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn345 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GreaseQty", 31);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn346 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BackToOperation", 32);

            // 
            // ultraGridBand20
            // 
            ultraGridBand20.ColHeadersVisible = false;
            ultraGridColumn23.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn23.Header.VisiblePosition = 0;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.Width = 176;
            ultraGridColumn24.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn24.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn24.Header.Caption = resources.GetString("resource.Caption");
            ultraGridColumn24.Header.VisiblePosition = 1;
            ultraGridColumn24.Width = 278;
            ultraGridColumn25.Header.VisiblePosition = 2;
            ultraGridColumn26.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn26.Header.VisiblePosition = 3;
            ultraGridColumn28.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn28.Header.VisiblePosition = 4;
            ultraGridColumn27.Header.VisiblePosition = 5;
            ultraGridColumn29.Header.VisiblePosition = 6;
            ultraGridColumn30.Header.VisiblePosition = 7;
            ultraGridColumn31.Header.VisiblePosition = 8;
            ultraGridColumn41.Header.VisiblePosition = 9;
            ultraGridColumn42.Header.VisiblePosition = 10;
            ultraGridColumn44.Header.VisiblePosition = 11;
            ultraGridBand20.Columns.AddRange(new object[] {
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn28,
            ultraGridColumn27,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn44});
            ultraGridBand20.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn45.Header.VisiblePosition = 0;
            ultraGridColumn45.Hidden = true;
            ultraGridColumn45.Width = 14;
            ultraGridColumn46.Header.VisiblePosition = 1;
            ultraGridColumn46.Hidden = true;
            ultraGridColumn46.Width = 14;
            ultraGridColumn47.Header.Caption = resources.GetString("resource.Caption1");
            ultraGridColumn47.Header.VisiblePosition = 2;
            ultraGridColumn47.Width = 21;
            ultraGridColumn48.Header.Caption = resources.GetString("resource.Caption2");
            ultraGridColumn48.Header.VisiblePosition = 3;
            ultraGridColumn48.Width = 17;
            ultraGridColumn52.Header.Caption = resources.GetString("resource.Caption3");
            ultraGridColumn52.Header.VisiblePosition = 5;
            ultraGridColumn52.Width = 17;
            ultraGridColumn53.Header.Caption = resources.GetString("resource.Caption4");
            ultraGridColumn53.Header.VisiblePosition = 6;
            ultraGridColumn53.Width = 17;
            ultraGridColumn54.Header.Caption = resources.GetString("resource.Caption5");
            ultraGridColumn54.Header.VisiblePosition = 4;
            ultraGridColumn54.Width = 17;
            ultraGridColumn55.Header.Caption = resources.GetString("resource.Caption6");
            ultraGridColumn55.Header.VisiblePosition = 7;
            ultraGridColumn55.Width = 17;
            ultraGridColumn56.Header.Caption = resources.GetString("resource.Caption7");
            ultraGridColumn56.Header.VisiblePosition = 8;
            ultraGridColumn56.Width = 17;
            ultraGridColumn57.Header.Caption = resources.GetString("resource.Caption8");
            ultraGridColumn57.Header.VisiblePosition = 9;
            ultraGridColumn57.Width = 17;
            ultraGridColumn62.Header.Caption = resources.GetString("resource.Caption9");
            ultraGridColumn62.Header.VisiblePosition = 10;
            ultraGridColumn62.Width = 17;
            ultraGridColumn70.Header.Caption = resources.GetString("resource.Caption10");
            ultraGridColumn70.Header.VisiblePosition = 11;
            ultraGridColumn70.Width = 17;
            ultraGridColumn71.Header.Caption = resources.GetString("resource.Caption11");
            ultraGridColumn71.Header.VisiblePosition = 12;
            ultraGridColumn71.Width = 17;
            ultraGridColumn72.Header.Caption = resources.GetString("resource.Caption12");
            ultraGridColumn72.Header.VisiblePosition = 13;
            ultraGridColumn72.Width = 17;
            ultraGridColumn73.Header.Caption = resources.GetString("resource.Caption13");
            ultraGridColumn73.Header.VisiblePosition = 14;
            ultraGridColumn73.Width = 17;
            ultraGridColumn74.Header.Caption = resources.GetString("resource.Caption14");
            ultraGridColumn74.Header.VisiblePosition = 15;
            ultraGridColumn74.Width = 17;
            ultraGridColumn75.Header.Caption = resources.GetString("resource.Caption15");
            ultraGridColumn75.Header.VisiblePosition = 16;
            ultraGridColumn75.Width = 17;
            ultraGridColumn82.Header.VisiblePosition = 17;
            ultraGridColumn82.Hidden = true;
            ultraGridColumn82.Width = 49;
            ultraGridColumn85.Header.VisiblePosition = 18;
            ultraGridColumn85.Hidden = true;
            ultraGridColumn85.Width = 49;
            ultraGridBand21.Columns.AddRange(new object[] {
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn62,
            ultraGridColumn70,
            ultraGridColumn71,
            ultraGridColumn72,
            ultraGridColumn73,
            ultraGridColumn74,
            ultraGridColumn75,
            ultraGridColumn82,
            ultraGridColumn85});
            ultraGridBand21.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn86.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn86.Header.VisiblePosition = 0;
            ultraGridColumn86.Hidden = true;
            ultraGridColumn86.Width = 14;
            ultraGridColumn87.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn87.Header.VisiblePosition = 1;
            ultraGridColumn87.Hidden = true;
            ultraGridColumn87.Width = 28;
            ultraGridColumn88.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn88.Header.Caption = resources.GetString("resource.Caption16");
            ultraGridColumn88.Header.VisiblePosition = 2;
            ultraGridColumn88.Width = 14;
            ultraGridColumn89.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn89.Header.Caption = resources.GetString("resource.Caption17");
            ultraGridColumn89.Header.VisiblePosition = 3;
            ultraGridColumn89.Width = 14;
            ultraGridColumn90.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn90.Header.Caption = resources.GetString("resource.Caption18");
            ultraGridColumn90.Header.VisiblePosition = 4;
            ultraGridColumn90.Width = 14;
            ultraGridColumn91.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn91.Header.Caption = resources.GetString("resource.Caption19");
            ultraGridColumn91.Header.VisiblePosition = 5;
            ultraGridColumn91.Width = 14;
            ultraGridColumn95.Header.Caption = resources.GetString("resource.Caption20");
            ultraGridColumn95.Header.VisiblePosition = 6;
            ultraGridColumn95.Width = 14;
            ultraGridColumn108.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn108.Header.Caption = resources.GetString("resource.Caption21");
            ultraGridColumn108.Header.VisiblePosition = 7;
            ultraGridColumn108.Width = 14;
            ultraGridColumn109.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn109.Header.Caption = resources.GetString("resource.Caption22");
            ultraGridColumn109.Header.VisiblePosition = 8;
            ultraGridColumn109.Width = 14;
            ultraGridColumn110.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn110.Header.Caption = resources.GetString("resource.Caption23");
            ultraGridColumn110.Header.VisiblePosition = 9;
            ultraGridColumn110.Width = 14;
            ultraGridColumn111.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn111.Header.Caption = resources.GetString("resource.Caption24");
            ultraGridColumn111.Header.VisiblePosition = 10;
            ultraGridColumn111.Width = 14;
            ultraGridColumn112.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn112.Header.Caption = resources.GetString("resource.Caption25");
            ultraGridColumn112.Header.VisiblePosition = 11;
            ultraGridColumn112.Width = 14;
            ultraGridColumn113.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn113.Header.Caption = resources.GetString("resource.Caption26");
            ultraGridColumn113.Header.VisiblePosition = 12;
            ultraGridColumn113.Width = 14;
            ultraGridColumn114.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn114.Header.Caption = resources.GetString("resource.Caption27");
            ultraGridColumn114.Header.VisiblePosition = 13;
            ultraGridColumn114.Width = 14;
            ultraGridColumn115.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn115.Header.Caption = resources.GetString("resource.Caption28");
            ultraGridColumn115.Header.VisiblePosition = 14;
            ultraGridColumn115.Width = 14;
            ultraGridColumn116.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn116.Header.VisiblePosition = 15;
            ultraGridColumn116.Width = 14;
            ultraGridColumn117.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn117.Header.Caption = resources.GetString("resource.Caption29");
            ultraGridColumn117.Header.VisiblePosition = 16;
            ultraGridColumn117.Width = 14;
            ultraGridColumn118.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn118.Header.Caption = resources.GetString("resource.Caption30");
            ultraGridColumn118.Header.VisiblePosition = 17;
            ultraGridColumn118.Width = 14;
            ultraGridColumn127.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn127.Header.Caption = resources.GetString("resource.Caption31");
            ultraGridColumn127.Header.VisiblePosition = 18;
            ultraGridColumn127.Width = 14;
            ultraGridColumn128.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn128.Header.Caption = resources.GetString("resource.Caption32");
            ultraGridColumn128.Header.VisiblePosition = 19;
            ultraGridColumn128.Width = 14;
            ultraGridColumn134.Header.Caption = resources.GetString("resource.Caption33");
            ultraGridColumn134.Header.VisiblePosition = 20;
            ultraGridColumn134.Width = 14;
            ultraGridColumn135.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn135.Header.Caption = resources.GetString("resource.Caption34");
            ultraGridColumn135.Header.VisiblePosition = 21;
            ultraGridColumn135.Width = 14;
            ultraGridColumn136.Header.VisiblePosition = 22;
            ultraGridColumn136.Hidden = true;
            ultraGridColumn136.Width = 14;
            ultraGridColumn139.Header.VisiblePosition = 23;
            ultraGridColumn139.Hidden = true;
            ultraGridColumn139.Width = 14;
            ultraGridBand22.Columns.AddRange(new object[] {
            ultraGridColumn86,
            ultraGridColumn87,
            ultraGridColumn88,
            ultraGridColumn89,
            ultraGridColumn90,
            ultraGridColumn91,
            ultraGridColumn95,
            ultraGridColumn108,
            ultraGridColumn109,
            ultraGridColumn110,
            ultraGridColumn111,
            ultraGridColumn112,
            ultraGridColumn113,
            ultraGridColumn114,
            ultraGridColumn115,
            ultraGridColumn116,
            ultraGridColumn117,
            ultraGridColumn118,
            ultraGridColumn127,
            ultraGridColumn128,
            ultraGridColumn134,
            ultraGridColumn135,
            ultraGridColumn136,
            ultraGridColumn139});
            ultraGridBand22.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn140.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn140.Header.VisiblePosition = 0;
            ultraGridColumn140.Hidden = true;
            ultraGridColumn140.Width = 14;
            ultraGridColumn141.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn141.Header.VisiblePosition = 1;
            ultraGridColumn141.Hidden = true;
            ultraGridColumn141.Width = 27;
            ultraGridColumn142.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn142.Header.Caption = resources.GetString("resource.Caption35");
            ultraGridColumn142.Header.VisiblePosition = 8;
            ultraGridColumn142.Width = 14;
            ultraGridColumn147.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn147.Header.Caption = resources.GetString("resource.Caption36");
            ultraGridColumn147.Header.VisiblePosition = 9;
            ultraGridColumn147.Width = 14;
            ultraGridColumn148.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn148.Header.Caption = resources.GetString("resource.Caption37");
            ultraGridColumn148.Header.VisiblePosition = 10;
            ultraGridColumn148.Width = 14;
            ultraGridColumn151.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn151.Header.Caption = resources.GetString("resource.Caption38");
            ultraGridColumn151.Header.VisiblePosition = 11;
            ultraGridColumn151.Width = 14;
            ultraGridColumn152.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn152.Header.Caption = resources.GetString("resource.Caption39");
            ultraGridColumn152.Header.VisiblePosition = 12;
            ultraGridColumn152.Width = 14;
            ultraGridColumn153.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn153.Header.Caption = resources.GetString("resource.Caption40");
            ultraGridColumn153.Header.VisiblePosition = 13;
            ultraGridColumn153.Width = 14;
            ultraGridColumn154.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn154.Header.Caption = resources.GetString("resource.Caption41");
            ultraGridColumn154.Header.VisiblePosition = 14;
            ultraGridColumn154.Width = 14;
            ultraGridColumn155.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn155.Header.Caption = resources.GetString("resource.Caption42");
            ultraGridColumn155.Header.VisiblePosition = 15;
            ultraGridColumn155.Width = 14;
            ultraGridColumn156.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn156.Header.Caption = resources.GetString("resource.Caption43");
            ultraGridColumn156.Header.VisiblePosition = 16;
            ultraGridColumn156.Width = 14;
            ultraGridColumn157.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn157.Header.Caption = resources.GetString("resource.Caption44");
            ultraGridColumn157.Header.VisiblePosition = 17;
            ultraGridColumn157.Width = 14;
            ultraGridColumn158.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn158.Header.Caption = resources.GetString("resource.Caption45");
            ultraGridColumn158.Header.VisiblePosition = 18;
            ultraGridColumn158.Width = 14;
            ultraGridColumn159.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn159.Header.VisiblePosition = 19;
            ultraGridColumn159.Width = 14;
            resources.ApplyResources(ultraGridColumn159.Header, "ultraGridColumn64.Header");
            ultraGridColumn159.ForceApplyResources = "Header";
            ultraGridColumn160.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn160.Header.Caption = resources.GetString("resource.Caption46");
            ultraGridColumn160.Header.VisiblePosition = 20;
            ultraGridColumn160.Width = 14;
            ultraGridColumn161.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn161.Header.Caption = resources.GetString("resource.Caption47");
            ultraGridColumn161.Header.VisiblePosition = 21;
            ultraGridColumn161.Width = 14;
            ultraGridColumn162.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn162.Header.Caption = resources.GetString("resource.Caption48");
            ultraGridColumn162.Header.VisiblePosition = 22;
            ultraGridColumn162.Width = 14;
            ultraGridColumn163.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn163.Header.Caption = resources.GetString("resource.Caption49");
            ultraGridColumn163.Header.VisiblePosition = 23;
            ultraGridColumn163.Width = 14;
            ultraGridColumn164.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn164.Header.Caption = resources.GetString("resource.Caption50");
            ultraGridColumn164.Header.VisiblePosition = 24;
            ultraGridColumn164.Width = 14;
            ultraGridColumn165.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn165.Header.Caption = resources.GetString("resource.Caption51");
            ultraGridColumn165.Header.VisiblePosition = 25;
            ultraGridColumn165.Width = 14;
            ultraGridColumn166.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            resources.ApplyResources(ultraGridColumn166.Header, "ultraGridColumn212.Header");
            ultraGridColumn166.Header.VisiblePosition = 2;
            ultraGridColumn166.Width = 14;
            ultraGridColumn166.ForceApplyResources = "Header";
            ultraGridColumn167.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            resources.ApplyResources(ultraGridColumn167.Header, "ultraGridColumn213.Header");
            ultraGridColumn167.Header.VisiblePosition = 3;
            ultraGridColumn167.Width = 14;
            ultraGridColumn167.ForceApplyResources = "Header";
            ultraGridColumn168.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            resources.ApplyResources(ultraGridColumn168.Header, "ultraGridColumn217.Header");
            ultraGridColumn168.Header.VisiblePosition = 4;
            ultraGridColumn168.Width = 14;
            ultraGridColumn168.ForceApplyResources = "Header";
            ultraGridColumn169.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            resources.ApplyResources(ultraGridColumn169.Header, "ultraGridColumn218.Header");
            ultraGridColumn169.Header.VisiblePosition = 5;
            ultraGridColumn169.Width = 14;
            ultraGridColumn169.ForceApplyResources = "Header";
            ultraGridColumn170.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            resources.ApplyResources(ultraGridColumn170.Header, "ultraGridColumn219.Header");
            ultraGridColumn170.Header.VisiblePosition = 6;
            ultraGridColumn170.Width = 14;
            ultraGridColumn170.ForceApplyResources = "Header";
            ultraGridColumn171.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            resources.ApplyResources(ultraGridColumn171.Header, "ultraGridColumn220.Header");
            ultraGridColumn171.Header.VisiblePosition = 7;
            ultraGridColumn171.Width = 14;
            ultraGridColumn171.ForceApplyResources = "Header";
            ultraGridColumn172.Header.VisiblePosition = 26;
            ultraGridColumn172.Hidden = true;
            ultraGridColumn172.Width = 14;
            resources.ApplyResources(ultraGridColumn173.Header, "ultraGridColumn234.Header");
            ultraGridColumn173.Header.VisiblePosition = 27;
            ultraGridColumn173.Width = 14;
            ultraGridColumn173.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn174.Header, "ultraGridColumn235.Header");
            ultraGridColumn174.Header.VisiblePosition = 28;
            ultraGridColumn174.Width = 14;
            ultraGridColumn174.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn175.Header, "ultraGridColumn236.Header");
            ultraGridColumn175.Header.VisiblePosition = 29;
            ultraGridColumn175.Width = 14;
            ultraGridColumn175.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn176.Header, "ultraGridColumn237.Header");
            ultraGridColumn176.Header.VisiblePosition = 30;
            ultraGridColumn176.Width = 14;
            ultraGridColumn176.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn177.Header, "ultraGridColumn238.Header");
            ultraGridColumn177.Header.VisiblePosition = 31;
            ultraGridColumn177.Width = 14;
            ultraGridColumn177.ForceApplyResources = "Header";
            ultraGridColumn178.Header.VisiblePosition = 32;
            ultraGridColumn178.Hidden = true;
            ultraGridColumn178.Width = 14;
            ultraGridBand23.Columns.AddRange(new object[] {
            ultraGridColumn140,
            ultraGridColumn141,
            ultraGridColumn142,
            ultraGridColumn147,
            ultraGridColumn148,
            ultraGridColumn151,
            ultraGridColumn152,
            ultraGridColumn153,
            ultraGridColumn154,
            ultraGridColumn155,
            ultraGridColumn156,
            ultraGridColumn157,
            ultraGridColumn158,
            ultraGridColumn159,
            ultraGridColumn160,
            ultraGridColumn161,
            ultraGridColumn162,
            ultraGridColumn163,
            ultraGridColumn164,
            ultraGridColumn165,
            ultraGridColumn166,
            ultraGridColumn167,
            ultraGridColumn168,
            ultraGridColumn169,
            ultraGridColumn170,
            ultraGridColumn171,
            ultraGridColumn172,
            ultraGridColumn173,
            ultraGridColumn174,
            ultraGridColumn175,
            ultraGridColumn176,
            ultraGridColumn177,
            ultraGridColumn178});
            ultraGridBand23.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn179.Header.VisiblePosition = 0;
            ultraGridColumn179.Hidden = true;
            ultraGridColumn179.Width = 14;
            ultraGridColumn180.Header.VisiblePosition = 1;
            ultraGridColumn180.Hidden = true;
            ultraGridColumn180.Width = 27;
            ultraGridColumn181.Header.Caption = resources.GetString("resource.Caption52");
            ultraGridColumn181.Header.VisiblePosition = 2;
            ultraGridColumn181.Width = 14;
            ultraGridColumn182.Header.Caption = resources.GetString("resource.Caption53");
            ultraGridColumn182.Header.VisiblePosition = 3;
            ultraGridColumn182.Width = 14;
            ultraGridColumn183.Header.Caption = resources.GetString("resource.Caption54");
            ultraGridColumn183.Header.VisiblePosition = 4;
            ultraGridColumn183.Width = 14;
            ultraGridColumn184.Header.Caption = resources.GetString("resource.Caption55");
            ultraGridColumn184.Header.VisiblePosition = 5;
            ultraGridColumn184.Width = 14;
            ultraGridColumn185.Header.Caption = resources.GetString("resource.Caption56");
            ultraGridColumn185.Header.VisiblePosition = 6;
            ultraGridColumn185.Width = 14;
            ultraGridColumn186.Header.Caption = resources.GetString("resource.Caption57");
            ultraGridColumn186.Header.VisiblePosition = 7;
            ultraGridColumn186.Width = 14;
            ultraGridColumn187.Header.Caption = resources.GetString("resource.Caption58");
            ultraGridColumn187.Header.VisiblePosition = 8;
            ultraGridColumn187.Width = 14;
            ultraGridColumn188.Header.Caption = resources.GetString("resource.Caption59");
            ultraGridColumn188.Header.VisiblePosition = 9;
            ultraGridColumn188.Width = 14;
            ultraGridColumn189.Header.Caption = resources.GetString("resource.Caption60");
            ultraGridColumn189.Header.VisiblePosition = 10;
            ultraGridColumn189.Width = 14;
            ultraGridColumn192.Header.Caption = resources.GetString("resource.Caption61");
            ultraGridColumn192.Header.VisiblePosition = 11;
            ultraGridColumn192.Width = 14;
            ultraGridColumn193.Header.Caption = resources.GetString("resource.Caption62");
            ultraGridColumn193.Header.VisiblePosition = 12;
            ultraGridColumn193.Width = 14;
            ultraGridColumn194.Header.Caption = resources.GetString("resource.Caption63");
            ultraGridColumn194.Header.VisiblePosition = 13;
            ultraGridColumn194.Width = 14;
            ultraGridColumn195.Header.Caption = resources.GetString("resource.Caption64");
            ultraGridColumn195.Header.VisiblePosition = 14;
            ultraGridColumn195.Width = 14;
            ultraGridColumn196.Header.VisiblePosition = 15;
            ultraGridColumn196.Width = 14;
            ultraGridColumn197.Header.Caption = resources.GetString("resource.Caption65");
            ultraGridColumn197.Header.VisiblePosition = 16;
            ultraGridColumn197.Width = 14;
            ultraGridColumn198.Header.Caption = resources.GetString("resource.Caption66");
            ultraGridColumn198.Header.VisiblePosition = 17;
            ultraGridColumn198.Width = 14;
            ultraGridColumn199.Header.Caption = resources.GetString("resource.Caption67");
            ultraGridColumn199.Header.VisiblePosition = 18;
            ultraGridColumn199.Width = 14;
            ultraGridColumn200.Header.Caption = resources.GetString("resource.Caption68");
            ultraGridColumn200.Header.VisiblePosition = 19;
            ultraGridColumn200.Width = 14;
            ultraGridColumn201.Header.Caption = resources.GetString("resource.Caption69");
            ultraGridColumn201.Header.VisiblePosition = 20;
            ultraGridColumn201.Width = 14;
            ultraGridColumn202.Header.Caption = resources.GetString("resource.Caption70");
            ultraGridColumn202.Header.VisiblePosition = 21;
            ultraGridColumn202.Width = 14;
            ultraGridColumn203.Header.VisiblePosition = 22;
            ultraGridColumn203.Hidden = true;
            ultraGridColumn203.Width = 14;
            ultraGridColumn204.Header.VisiblePosition = 23;
            ultraGridColumn204.Hidden = true;
            ultraGridColumn204.Width = 14;
            ultraGridBand24.Columns.AddRange(new object[] {
            ultraGridColumn179,
            ultraGridColumn180,
            ultraGridColumn181,
            ultraGridColumn182,
            ultraGridColumn183,
            ultraGridColumn184,
            ultraGridColumn185,
            ultraGridColumn186,
            ultraGridColumn187,
            ultraGridColumn188,
            ultraGridColumn189,
            ultraGridColumn192,
            ultraGridColumn193,
            ultraGridColumn194,
            ultraGridColumn195,
            ultraGridColumn196,
            ultraGridColumn197,
            ultraGridColumn198,
            ultraGridColumn199,
            ultraGridColumn200,
            ultraGridColumn201,
            ultraGridColumn202,
            ultraGridColumn203,
            ultraGridColumn204});
            ultraGridBand24.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn205.Header.VisiblePosition = 0;
            ultraGridColumn205.Hidden = true;
            ultraGridColumn205.Width = 14;
            ultraGridColumn206.Header.VisiblePosition = 1;
            ultraGridColumn206.Hidden = true;
            ultraGridColumn206.Width = 14;
            ultraGridColumn207.Header.Caption = resources.GetString("resource.Caption71");
            ultraGridColumn207.Header.VisiblePosition = 8;
            ultraGridColumn207.Width = 14;
            ultraGridColumn208.Header.Caption = resources.GetString("resource.Caption72");
            ultraGridColumn208.Header.VisiblePosition = 9;
            ultraGridColumn208.Width = 14;
            ultraGridColumn209.Header.Caption = resources.GetString("resource.Caption73");
            ultraGridColumn209.Header.VisiblePosition = 10;
            ultraGridColumn209.Width = 14;
            ultraGridColumn210.Header.Caption = resources.GetString("resource.Caption74");
            ultraGridColumn210.Header.VisiblePosition = 11;
            ultraGridColumn210.Width = 14;
            ultraGridColumn211.Header.Caption = resources.GetString("resource.Caption75");
            ultraGridColumn211.Header.VisiblePosition = 12;
            ultraGridColumn211.Width = 14;
            ultraGridColumn212.Header.Caption = resources.GetString("resource.Caption76");
            ultraGridColumn212.Header.VisiblePosition = 13;
            ultraGridColumn212.Width = 14;
            ultraGridColumn213.Header.Caption = resources.GetString("resource.Caption77");
            ultraGridColumn213.Header.VisiblePosition = 14;
            ultraGridColumn213.Width = 14;
            ultraGridColumn214.Header.Caption = resources.GetString("resource.Caption78");
            ultraGridColumn214.Header.VisiblePosition = 15;
            ultraGridColumn214.Width = 14;
            ultraGridColumn215.Header.VisiblePosition = 16;
            ultraGridColumn215.Width = 14;
            ultraGridColumn216.Header.Caption = resources.GetString("resource.Caption79");
            ultraGridColumn216.Header.VisiblePosition = 17;
            ultraGridColumn216.Width = 14;
            ultraGridColumn217.Header.Caption = resources.GetString("resource.Caption80");
            ultraGridColumn217.Header.VisiblePosition = 18;
            ultraGridColumn217.Width = 14;
            ultraGridColumn218.Header.VisiblePosition = 19;
            ultraGridColumn218.Width = 14;
            ultraGridColumn219.Header.Caption = resources.GetString("resource.Caption81");
            ultraGridColumn219.Header.VisiblePosition = 20;
            ultraGridColumn219.Width = 14;
            ultraGridColumn220.Header.Caption = resources.GetString("resource.Caption82");
            ultraGridColumn220.Header.VisiblePosition = 21;
            ultraGridColumn220.Width = 14;
            ultraGridColumn221.Header.Caption = resources.GetString("resource.Caption83");
            ultraGridColumn221.Header.VisiblePosition = 22;
            ultraGridColumn221.Width = 14;
            ultraGridColumn222.Header.Caption = resources.GetString("resource.Caption84");
            ultraGridColumn222.Header.VisiblePosition = 23;
            ultraGridColumn222.Width = 14;
            ultraGridColumn223.Header.Caption = resources.GetString("resource.Caption85");
            ultraGridColumn223.Header.VisiblePosition = 24;
            ultraGridColumn223.Width = 14;
            ultraGridColumn224.Header.Caption = resources.GetString("resource.Caption86");
            ultraGridColumn224.Header.VisiblePosition = 25;
            ultraGridColumn224.Width = 14;
            resources.ApplyResources(ultraGridColumn225.Header, "ultraGridColumn214.Header");
            ultraGridColumn225.Header.VisiblePosition = 2;
            ultraGridColumn225.Width = 14;
            ultraGridColumn225.ForceApplyResources = "Header";
            ultraGridColumn226.Header.VisiblePosition = 3;
            ultraGridColumn226.Width = 14;
            resources.ApplyResources(ultraGridColumn226.Header, "ultraGridColumn215.Header");
            ultraGridColumn226.ForceApplyResources = "Header";
            ultraGridColumn227.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn227.Header.VisiblePosition = 4;
            ultraGridColumn227.Width = 14;
            resources.ApplyResources(ultraGridColumn227.Header, "ultraGridColumn221.Header");
            ultraGridColumn227.ForceApplyResources = "Header";
            ultraGridColumn228.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn228.Header.VisiblePosition = 5;
            ultraGridColumn228.Width = 14;
            resources.ApplyResources(ultraGridColumn228.Header, "ultraGridColumn222.Header");
            ultraGridColumn228.ForceApplyResources = "Header";
            ultraGridColumn229.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn229.Header.VisiblePosition = 7;
            ultraGridColumn229.Width = 14;
            resources.ApplyResources(ultraGridColumn229.Header, "ultraGridColumn223.Header");
            ultraGridColumn229.ForceApplyResources = "Header";
            ultraGridColumn230.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn230.Header.VisiblePosition = 6;
            ultraGridColumn230.Width = 14;
            resources.ApplyResources(ultraGridColumn230.Header, "ultraGridColumn224.Header");
            ultraGridColumn230.ForceApplyResources = "Header";
            ultraGridColumn231.Header.VisiblePosition = 26;
            ultraGridColumn231.Hidden = true;
            ultraGridColumn231.Width = 14;
            ultraGridColumn232.Header.VisiblePosition = 27;
            ultraGridColumn232.Hidden = true;
            ultraGridColumn232.Width = 14;
            ultraGridBand25.Columns.AddRange(new object[] {
            ultraGridColumn205,
            ultraGridColumn206,
            ultraGridColumn207,
            ultraGridColumn208,
            ultraGridColumn209,
            ultraGridColumn210,
            ultraGridColumn211,
            ultraGridColumn212,
            ultraGridColumn213,
            ultraGridColumn214,
            ultraGridColumn215,
            ultraGridColumn216,
            ultraGridColumn217,
            ultraGridColumn218,
            ultraGridColumn219,
            ultraGridColumn220,
            ultraGridColumn221,
            ultraGridColumn222,
            ultraGridColumn223,
            ultraGridColumn224,
            ultraGridColumn225,
            ultraGridColumn226,
            ultraGridColumn227,
            ultraGridColumn228,
            ultraGridColumn229,
            ultraGridColumn230,
            ultraGridColumn231,
            ultraGridColumn232});
            ultraGridBand25.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn233.Header.VisiblePosition = 0;
            ultraGridColumn233.Hidden = true;
            ultraGridColumn233.Width = 16;
            ultraGridColumn234.Header.VisiblePosition = 1;
            ultraGridColumn234.Hidden = true;
            ultraGridColumn234.Width = 22;
            ultraGridColumn235.Header.Caption = resources.GetString("resource.Caption87");
            ultraGridColumn235.Header.VisiblePosition = 2;
            ultraGridColumn235.Width = 31;
            ultraGridColumn236.Header.Caption = resources.GetString("resource.Caption88");
            ultraGridColumn236.Header.VisiblePosition = 3;
            ultraGridColumn236.Width = 19;
            ultraGridColumn237.Header.Caption = resources.GetString("resource.Caption89");
            ultraGridColumn237.Header.VisiblePosition = 4;
            ultraGridColumn237.Width = 19;
            ultraGridColumn238.Header.Caption = resources.GetString("resource.Caption90");
            ultraGridColumn238.Header.VisiblePosition = 5;
            ultraGridColumn238.Width = 19;
            ultraGridColumn239.Header.Caption = resources.GetString("resource.Caption91");
            ultraGridColumn239.Header.VisiblePosition = 6;
            ultraGridColumn239.Width = 19;
            ultraGridColumn240.Header.Caption = resources.GetString("resource.Caption92");
            ultraGridColumn240.Header.VisiblePosition = 7;
            ultraGridColumn240.Width = 19;
            ultraGridColumn241.Header.Caption = resources.GetString("resource.Caption93");
            ultraGridColumn241.Header.VisiblePosition = 8;
            ultraGridColumn241.Width = 19;
            ultraGridColumn242.Header.Caption = resources.GetString("resource.Caption94");
            ultraGridColumn242.Header.VisiblePosition = 9;
            ultraGridColumn242.Width = 19;
            ultraGridColumn243.Header.Caption = resources.GetString("resource.Caption95");
            ultraGridColumn243.Header.VisiblePosition = 10;
            ultraGridColumn243.Width = 19;
            ultraGridColumn244.Header.Caption = resources.GetString("resource.Caption96");
            ultraGridColumn244.Header.VisiblePosition = 11;
            ultraGridColumn244.Width = 19;
            ultraGridColumn245.Header.Caption = resources.GetString("resource.Caption97");
            ultraGridColumn245.Header.VisiblePosition = 12;
            ultraGridColumn245.Width = 19;
            ultraGridColumn246.Header.Caption = resources.GetString("resource.Caption98");
            ultraGridColumn246.Header.VisiblePosition = 13;
            ultraGridColumn246.Width = 19;
            ultraGridColumn247.Header.Caption = resources.GetString("resource.Caption99");
            ultraGridColumn247.Header.VisiblePosition = 14;
            ultraGridColumn247.Width = 19;
            ultraGridColumn248.Header.VisiblePosition = 15;
            ultraGridColumn248.Hidden = true;
            ultraGridColumn248.Width = 67;
            ultraGridColumn249.Header.VisiblePosition = 16;
            ultraGridColumn249.Hidden = true;
            ultraGridColumn249.Width = 77;
            ultraGridBand26.Columns.AddRange(new object[] {
            ultraGridColumn233,
            ultraGridColumn234,
            ultraGridColumn235,
            ultraGridColumn236,
            ultraGridColumn237,
            ultraGridColumn238,
            ultraGridColumn239,
            ultraGridColumn240,
            ultraGridColumn241,
            ultraGridColumn242,
            ultraGridColumn243,
            ultraGridColumn244,
            ultraGridColumn245,
            ultraGridColumn246,
            ultraGridColumn247,
            ultraGridColumn248,
            ultraGridColumn249});
            ultraGridBand26.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn250.Header.VisiblePosition = 0;
            ultraGridColumn250.Hidden = true;
            ultraGridColumn250.Width = 16;
            ultraGridColumn251.Header.VisiblePosition = 1;
            ultraGridColumn251.Hidden = true;
            ultraGridColumn251.Width = 22;
            ultraGridColumn252.Header.Caption = resources.GetString("resource.Caption100");
            ultraGridColumn252.Header.VisiblePosition = 2;
            ultraGridColumn252.Width = 31;
            ultraGridColumn253.Header.Caption = resources.GetString("resource.Caption101");
            ultraGridColumn253.Header.VisiblePosition = 3;
            ultraGridColumn253.Width = 19;
            ultraGridColumn254.Header.Caption = resources.GetString("resource.Caption102");
            ultraGridColumn254.Header.VisiblePosition = 4;
            ultraGridColumn254.Width = 19;
            ultraGridColumn255.Header.Caption = resources.GetString("resource.Caption103");
            ultraGridColumn255.Header.VisiblePosition = 5;
            ultraGridColumn255.Width = 19;
            ultraGridColumn256.Header.Caption = resources.GetString("resource.Caption104");
            ultraGridColumn256.Header.VisiblePosition = 6;
            ultraGridColumn256.Width = 19;
            ultraGridColumn257.Header.Caption = resources.GetString("resource.Caption105");
            ultraGridColumn257.Header.VisiblePosition = 7;
            ultraGridColumn257.Width = 19;
            ultraGridColumn258.Header.Caption = resources.GetString("resource.Caption106");
            ultraGridColumn258.Header.VisiblePosition = 8;
            ultraGridColumn258.Width = 19;
            ultraGridColumn259.Header.Caption = resources.GetString("resource.Caption107");
            ultraGridColumn259.Header.VisiblePosition = 9;
            ultraGridColumn259.Width = 19;
            ultraGridColumn260.Header.Caption = resources.GetString("resource.Caption108");
            ultraGridColumn260.Header.VisiblePosition = 10;
            ultraGridColumn260.Width = 19;
            ultraGridColumn261.Header.Caption = resources.GetString("resource.Caption109");
            ultraGridColumn261.Header.VisiblePosition = 11;
            ultraGridColumn261.Width = 19;
            ultraGridColumn262.Header.Caption = resources.GetString("resource.Caption110");
            ultraGridColumn262.Header.VisiblePosition = 12;
            ultraGridColumn262.Width = 19;
            ultraGridColumn263.Header.Caption = resources.GetString("resource.Caption111");
            ultraGridColumn263.Header.VisiblePosition = 13;
            ultraGridColumn263.Width = 19;
            ultraGridColumn264.Header.Caption = resources.GetString("resource.Caption112");
            ultraGridColumn264.Header.VisiblePosition = 14;
            ultraGridColumn264.Width = 19;
            ultraGridColumn265.Header.VisiblePosition = 15;
            ultraGridColumn265.Hidden = true;
            ultraGridColumn265.Width = 67;
            ultraGridColumn266.Header.VisiblePosition = 16;
            ultraGridColumn266.Hidden = true;
            ultraGridColumn266.Width = 77;
            ultraGridBand27.Columns.AddRange(new object[] {
            ultraGridColumn250,
            ultraGridColumn251,
            ultraGridColumn252,
            ultraGridColumn253,
            ultraGridColumn254,
            ultraGridColumn255,
            ultraGridColumn256,
            ultraGridColumn257,
            ultraGridColumn258,
            ultraGridColumn259,
            ultraGridColumn260,
            ultraGridColumn261,
            ultraGridColumn262,
            ultraGridColumn263,
            ultraGridColumn264,
            ultraGridColumn265,
            ultraGridColumn266});
            ultraGridBand27.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn267.Header.VisiblePosition = 0;
            ultraGridColumn267.Hidden = true;
            ultraGridColumn267.Width = 15;
            ultraGridColumn268.Header.VisiblePosition = 1;
            ultraGridColumn268.Hidden = true;
            ultraGridColumn268.Width = 26;
            ultraGridColumn269.Header.Caption = resources.GetString("resource.Caption113");
            ultraGridColumn269.Header.VisiblePosition = 2;
            ultraGridColumn269.Width = 25;
            ultraGridColumn270.Header.Caption = resources.GetString("resource.Caption114");
            ultraGridColumn270.Header.VisiblePosition = 3;
            ultraGridColumn270.Width = 18;
            ultraGridColumn271.Header.Caption = resources.GetString("resource.Caption115");
            ultraGridColumn271.Header.VisiblePosition = 4;
            ultraGridColumn271.Width = 18;
            ultraGridColumn272.Header.VisiblePosition = 5;
            ultraGridColumn272.Width = 18;
            ultraGridColumn273.Header.Caption = resources.GetString("resource.Caption116");
            ultraGridColumn273.Header.VisiblePosition = 6;
            ultraGridColumn273.Width = 18;
            ultraGridColumn274.Header.Caption = resources.GetString("resource.Caption117");
            ultraGridColumn274.Header.VisiblePosition = 7;
            ultraGridColumn274.Width = 18;
            ultraGridColumn275.Header.Caption = resources.GetString("resource.Caption118");
            ultraGridColumn275.Header.VisiblePosition = 8;
            ultraGridColumn275.Width = 18;
            ultraGridColumn276.Header.Caption = resources.GetString("resource.Caption119");
            ultraGridColumn276.Header.VisiblePosition = 9;
            ultraGridColumn276.Width = 18;
            ultraGridColumn277.Header.Caption = resources.GetString("resource.Caption120");
            ultraGridColumn277.Header.VisiblePosition = 10;
            ultraGridColumn277.Width = 18;
            ultraGridColumn278.Header.Caption = resources.GetString("resource.Caption121");
            ultraGridColumn278.Header.VisiblePosition = 11;
            ultraGridColumn278.Width = 18;
            ultraGridColumn279.Header.Caption = resources.GetString("resource.Caption122");
            ultraGridColumn279.Header.VisiblePosition = 12;
            ultraGridColumn279.Width = 18;
            ultraGridColumn280.Header.Caption = resources.GetString("resource.Caption123");
            ultraGridColumn280.Header.VisiblePosition = 13;
            ultraGridColumn280.Width = 18;
            ultraGridColumn281.Header.Caption = resources.GetString("resource.Caption124");
            ultraGridColumn281.Header.VisiblePosition = 14;
            ultraGridColumn281.Width = 18;
            ultraGridColumn282.Header.Caption = resources.GetString("resource.Caption125");
            ultraGridColumn282.Header.VisiblePosition = 15;
            ultraGridColumn282.Width = 18;
            ultraGridColumn283.Header.VisiblePosition = 16;
            ultraGridColumn283.Hidden = true;
            ultraGridColumn283.Width = 63;
            ultraGridColumn284.Header.VisiblePosition = 17;
            ultraGridColumn284.Hidden = true;
            ultraGridColumn284.Width = 63;
            ultraGridBand28.Columns.AddRange(new object[] {
            ultraGridColumn267,
            ultraGridColumn268,
            ultraGridColumn269,
            ultraGridColumn270,
            ultraGridColumn271,
            ultraGridColumn272,
            ultraGridColumn273,
            ultraGridColumn274,
            ultraGridColumn275,
            ultraGridColumn276,
            ultraGridColumn277,
            ultraGridColumn278,
            ultraGridColumn279,
            ultraGridColumn280,
            ultraGridColumn281,
            ultraGridColumn282,
            ultraGridColumn283,
            ultraGridColumn284});
            ultraGridBand28.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn285.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn285.Header.VisiblePosition = 0;
            ultraGridColumn285.Hidden = true;
            ultraGridColumn285.Width = 14;
            ultraGridColumn286.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn286.Header.VisiblePosition = 1;
            ultraGridColumn286.Hidden = true;
            ultraGridColumn286.Width = 28;
            ultraGridColumn287.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn287.Header.Caption = resources.GetString("resource.Caption126");
            ultraGridColumn287.Header.VisiblePosition = 2;
            ultraGridColumn287.Width = 14;
            ultraGridColumn288.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn288.Header.Caption = resources.GetString("resource.Caption127");
            ultraGridColumn288.Header.VisiblePosition = 3;
            ultraGridColumn288.Width = 14;
            ultraGridColumn289.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn289.Header.Caption = resources.GetString("resource.Caption128");
            ultraGridColumn289.Header.VisiblePosition = 4;
            ultraGridColumn289.Tag = ((short)(0));
            ultraGridColumn289.Width = 14;
            ultraGridColumn294.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn294.Header.Caption = resources.GetString("resource.Caption129");
            ultraGridColumn294.Header.VisiblePosition = 5;
            ultraGridColumn294.Width = 14;
            ultraGridColumn296.Header.Caption = resources.GetString("resource.Caption130");
            ultraGridColumn296.Header.VisiblePosition = 6;
            ultraGridColumn296.Width = 14;
            ultraGridColumn300.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn300.Header.Caption = resources.GetString("resource.Caption131");
            ultraGridColumn300.Header.VisiblePosition = 7;
            ultraGridColumn300.Width = 14;
            ultraGridColumn303.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn303.Header.Caption = resources.GetString("resource.Caption132");
            ultraGridColumn303.Header.VisiblePosition = 8;
            ultraGridColumn303.Width = 14;
            ultraGridColumn304.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn304.Header.Caption = resources.GetString("resource.Caption133");
            ultraGridColumn304.Header.VisiblePosition = 9;
            ultraGridColumn304.Width = 14;
            ultraGridColumn305.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn305.Header.Caption = resources.GetString("resource.Caption134");
            ultraGridColumn305.Header.VisiblePosition = 10;
            ultraGridColumn305.Width = 14;
            ultraGridColumn306.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn306.Header.Caption = resources.GetString("resource.Caption135");
            ultraGridColumn306.Header.VisiblePosition = 11;
            ultraGridColumn306.Width = 14;
            ultraGridColumn307.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn307.Header.Caption = resources.GetString("resource.Caption136");
            ultraGridColumn307.Header.VisiblePosition = 12;
            ultraGridColumn307.Width = 14;
            ultraGridColumn308.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn308.Header.Caption = resources.GetString("resource.Caption137");
            ultraGridColumn308.Header.VisiblePosition = 13;
            ultraGridColumn308.Width = 14;
            ultraGridColumn309.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn309.Header.Caption = resources.GetString("resource.Caption138");
            ultraGridColumn309.Header.VisiblePosition = 14;
            ultraGridColumn309.Width = 14;
            ultraGridColumn310.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn310.Header.Caption = resources.GetString("resource.Caption139");
            ultraGridColumn310.Header.VisiblePosition = 15;
            ultraGridColumn310.Width = 14;
            ultraGridColumn311.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn311.Header.Caption = resources.GetString("resource.Caption140");
            ultraGridColumn311.Header.VisiblePosition = 16;
            ultraGridColumn311.Width = 14;
            ultraGridColumn312.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn312.Header.Caption = resources.GetString("resource.Caption141");
            ultraGridColumn312.Header.VisiblePosition = 17;
            ultraGridColumn312.Width = 14;
            ultraGridColumn313.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn313.Header.Caption = resources.GetString("resource.Caption142");
            ultraGridColumn313.Header.VisiblePosition = 18;
            ultraGridColumn313.Width = 14;
            ultraGridColumn314.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn314.Header.Caption = resources.GetString("resource.Caption143");
            ultraGridColumn314.Header.VisiblePosition = 19;
            ultraGridColumn314.Width = 14;
            ultraGridColumn315.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn315.Header.VisiblePosition = 20;
            ultraGridColumn315.Width = 14;
            ultraGridColumn316.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn316.Header.Caption = resources.GetString("resource.Caption144");
            ultraGridColumn316.Header.VisiblePosition = 21;
            ultraGridColumn316.Width = 14;
            ultraGridColumn317.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn317.Header.Caption = resources.GetString("resource.Caption145");
            ultraGridColumn317.Header.VisiblePosition = 22;
            ultraGridColumn317.Width = 14;
            ultraGridColumn318.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn318.Header.Caption = resources.GetString("resource.Caption146");
            ultraGridColumn318.Header.VisiblePosition = 23;
            ultraGridColumn318.Width = 14;
            ultraGridColumn319.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn319.Header.Caption = resources.GetString("resource.Caption147");
            ultraGridColumn319.Header.VisiblePosition = 24;
            ultraGridColumn319.Width = 14;
            ultraGridColumn320.Header.Caption = resources.GetString("resource.Caption148");
            ultraGridColumn320.Header.VisiblePosition = 25;
            ultraGridColumn320.Width = 14;
            ultraGridColumn321.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn321.Header.Caption = resources.GetString("resource.Caption149");
            ultraGridColumn321.Header.VisiblePosition = 26;
            ultraGridColumn321.Width = 14;
            ultraGridColumn322.Header.VisiblePosition = 27;
            ultraGridColumn322.Hidden = true;
            ultraGridColumn322.Width = 14;
            ultraGridColumn323.Header.VisiblePosition = 28;
            ultraGridColumn323.Hidden = true;
            ultraGridColumn323.Width = 14;
            ultraGridBand29.Columns.AddRange(new object[] {
            ultraGridColumn285,
            ultraGridColumn286,
            ultraGridColumn287,
            ultraGridColumn288,
            ultraGridColumn289,
            ultraGridColumn294,
            ultraGridColumn296,
            ultraGridColumn300,
            ultraGridColumn303,
            ultraGridColumn304,
            ultraGridColumn305,
            ultraGridColumn306,
            ultraGridColumn307,
            ultraGridColumn308,
            ultraGridColumn309,
            ultraGridColumn310,
            ultraGridColumn311,
            ultraGridColumn312,
            ultraGridColumn313,
            ultraGridColumn314,
            ultraGridColumn315,
            ultraGridColumn316,
            ultraGridColumn317,
            ultraGridColumn318,
            ultraGridColumn319,
            ultraGridColumn320,
            ultraGridColumn321,
            ultraGridColumn322,
            ultraGridColumn323});
            ultraGridBand29.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn290.Header.VisiblePosition = 0;
            ultraGridColumn290.Width = 14;
            ultraGridColumn291.Header.VisiblePosition = 1;
            ultraGridColumn291.Width = 14;
            resources.ApplyResources(ultraGridColumn292.Header, "ultraGridColumn242.Header");
            ultraGridColumn292.Header.VisiblePosition = 30;
            ultraGridColumn292.Width = 14;
            ultraGridColumn292.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn293.Header, "ultraGridColumn243.Header");
            ultraGridColumn293.Header.VisiblePosition = 16;
            ultraGridColumn293.Width = 14;
            ultraGridColumn293.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn295.Header, "ultraGridColumn244.Header");
            ultraGridColumn295.Header.VisiblePosition = 17;
            ultraGridColumn295.Width = 14;
            ultraGridColumn295.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn297.Header, "ultraGridColumn245.Header");
            ultraGridColumn297.Header.VisiblePosition = 18;
            ultraGridColumn297.Width = 14;
            ultraGridColumn297.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn298.Header, "ultraGridColumn246.Header");
            ultraGridColumn298.Header.VisiblePosition = 12;
            ultraGridColumn298.Width = 14;
            ultraGridColumn298.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn299.Header, "ultraGridColumn247.Header");
            ultraGridColumn299.Header.VisiblePosition = 13;
            ultraGridColumn299.Width = 14;
            ultraGridColumn299.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn301.Header, "ultraGridColumn248.Header");
            ultraGridColumn301.Header.VisiblePosition = 14;
            ultraGridColumn301.Width = 14;
            ultraGridColumn301.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn302.Header, "ultraGridColumn249.Header");
            ultraGridColumn302.Header.VisiblePosition = 15;
            ultraGridColumn302.Width = 14;
            ultraGridColumn302.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn324.Header, "ultraGridColumn250.Header");
            ultraGridColumn324.Header.VisiblePosition = 19;
            ultraGridColumn324.Width = 14;
            ultraGridColumn324.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn325.Header, "ultraGridColumn251.Header");
            ultraGridColumn325.Header.VisiblePosition = 20;
            ultraGridColumn325.Width = 14;
            ultraGridColumn325.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn326.Header, "ultraGridColumn252.Header");
            ultraGridColumn326.Header.VisiblePosition = 21;
            ultraGridColumn326.Width = 14;
            ultraGridColumn326.ForceApplyResources = "Header";
            ultraGridColumn327.Header.VisiblePosition = 22;
            ultraGridColumn327.Width = 14;
            resources.ApplyResources(ultraGridColumn328.Header, "ultraGridColumn254.Header");
            ultraGridColumn328.Header.VisiblePosition = 23;
            ultraGridColumn328.Width = 14;
            ultraGridColumn328.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn329.Header, "ultraGridColumn255.Header");
            ultraGridColumn329.Header.VisiblePosition = 24;
            ultraGridColumn329.Width = 14;
            ultraGridColumn329.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn330.Header, "ultraGridColumn256.Header");
            ultraGridColumn330.Header.VisiblePosition = 25;
            ultraGridColumn330.Width = 14;
            ultraGridColumn330.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn331.Header, "ultraGridColumn257.Header");
            ultraGridColumn331.Header.VisiblePosition = 26;
            ultraGridColumn331.Width = 14;
            ultraGridColumn331.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn332.Header, "ultraGridColumn258.Header");
            ultraGridColumn332.Header.VisiblePosition = 27;
            ultraGridColumn332.Width = 14;
            ultraGridColumn332.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn333.Header, "ultraGridColumn259.Header");
            ultraGridColumn333.Header.VisiblePosition = 28;
            ultraGridColumn333.Width = 14;
            ultraGridColumn333.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn334.Header, "ultraGridColumn260.Header");
            ultraGridColumn334.Header.VisiblePosition = 2;
            ultraGridColumn334.Width = 14;
            ultraGridColumn334.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn335.Header, "ultraGridColumn261.Header");
            ultraGridColumn335.Header.VisiblePosition = 29;
            ultraGridColumn335.Width = 14;
            ultraGridColumn335.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn336.Header, "ultraGridColumn262.Header");
            ultraGridColumn336.Header.VisiblePosition = 3;
            ultraGridColumn336.Width = 14;
            ultraGridColumn336.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn337.Header, "ultraGridColumn263.Header");
            ultraGridColumn337.Header.VisiblePosition = 4;
            ultraGridColumn337.Width = 14;
            ultraGridColumn337.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn338.Header, "ultraGridColumn264.Header");
            ultraGridColumn338.Header.VisiblePosition = 5;
            ultraGridColumn338.Width = 14;
            ultraGridColumn338.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn339.Header, "ultraGridColumn265.Header");
            ultraGridColumn339.Header.VisiblePosition = 6;
            ultraGridColumn339.Width = 14;
            ultraGridColumn339.ForceApplyResources = "Header";
            ultraGridColumn340.Header.VisiblePosition = 31;
            ultraGridColumn340.Hidden = true;
            ultraGridColumn340.Width = 14;
            resources.ApplyResources(ultraGridColumn341.Header, "ultraGridColumn267.Header");
            ultraGridColumn341.Header.VisiblePosition = 7;
            ultraGridColumn341.Width = 14;
            ultraGridColumn341.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn342.Header, "ultraGridColumn268.Header");
            ultraGridColumn342.Header.VisiblePosition = 8;
            ultraGridColumn342.Width = 14;
            ultraGridColumn342.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn343.Header, "ultraGridColumn269.Header");
            ultraGridColumn343.Header.VisiblePosition = 9;
            ultraGridColumn343.Width = 14;
            ultraGridColumn343.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn344.Header, "ultraGridColumn270.Header");
            ultraGridColumn344.Header.VisiblePosition = 10;
            ultraGridColumn344.Width = 14;
            ultraGridColumn344.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn345.Header, "ultraGridColumn271.Header");
            ultraGridColumn345.Header.VisiblePosition = 11;
            ultraGridColumn345.Width = 14;
            ultraGridColumn345.ForceApplyResources = "Header";
            ultraGridColumn346.Header.VisiblePosition = 32;
            ultraGridColumn346.Hidden = true;
            ultraGridColumn346.Width = 14;
            ultraGridBand30.Columns.AddRange(new object[] {
            ultraGridColumn290,
            ultraGridColumn291,
            ultraGridColumn292,
            ultraGridColumn293,
            ultraGridColumn295,
            ultraGridColumn297,
            ultraGridColumn298,
            ultraGridColumn299,
            ultraGridColumn301,
            ultraGridColumn302,
            ultraGridColumn324,
            ultraGridColumn325,
            ultraGridColumn326,
            ultraGridColumn327,
            ultraGridColumn328,
            ultraGridColumn329,
            ultraGridColumn330,
            ultraGridColumn331,
            ultraGridColumn332,
            ultraGridColumn333,
            ultraGridColumn334,
            ultraGridColumn335,
            ultraGridColumn336,
            ultraGridColumn337,
            ultraGridColumn338,
            ultraGridColumn339,
            ultraGridColumn340,
            ultraGridColumn341,
            ultraGridColumn342,
            ultraGridColumn343,
            ultraGridColumn344,
            ultraGridColumn345,
            ultraGridColumn346});
            ultraGridBand30.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugMeasurementList.DisplayLayout.BandsSerializer.Add(ultraGridBand20);
            this.ugMeasurementList.DisplayLayout.BandsSerializer.Add(ultraGridBand21);
            this.ugMeasurementList.DisplayLayout.BandsSerializer.Add(ultraGridBand22);
            this.ugMeasurementList.DisplayLayout.BandsSerializer.Add(ultraGridBand23);
            this.ugMeasurementList.DisplayLayout.BandsSerializer.Add(ultraGridBand24);
            this.ugMeasurementList.DisplayLayout.BandsSerializer.Add(ultraGridBand25);
            this.ugMeasurementList.DisplayLayout.BandsSerializer.Add(ultraGridBand26);
            this.ugMeasurementList.DisplayLayout.BandsSerializer.Add(ultraGridBand27);
            this.ugMeasurementList.DisplayLayout.BandsSerializer.Add(ultraGridBand28);
            this.ugMeasurementList.DisplayLayout.BandsSerializer.Add(ultraGridBand29);
            this.ugMeasurementList.DisplayLayout.BandsSerializer.Add(ultraGridBand30);
        }
        #endregion
    }
}
