/*
 * Builds the main-layer curve of a static trend graph for one of five readings: dry temperature
 * from the humidity sensor, relative humidity, temperature, RPM and MFL. Each Add method walks the
 * rows of the layer DataTable and skips rows whose value cell is empty. For every other row it
 * takes the measure date, cut to whole seconds and converted to an OLE Automation date, as X, and
 * the reading cast to float as Y. It then sets the curve's Y axis key, title, colour, line and
 * point style and optional MaxY from the passed settings, and adds the curve to the shared curve
 * list. Last, it picks at most one alarm display and, in synchronized mode, adds events. All
 * methods read shared state: _MainCategory, _IsXAxisSynchronized, _OverlayCategoryList and the
 * show flags, so these must be set before a layer is added; the properties at the end give access
 * to some of that state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Resources;
using UltraWave_Suite.Node;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Event;
using UltraWave_Suite.Alarm;

namespace UltraWave_Suite.CustomUIControls.StaticTrendPanel
{
    public partial class StaticTrendBusinessLogic
    {
        /// <summary>
        /// Names the main graph and the three overlay layers, the same layers that GraphSettings
        /// and the three OverlayXxxSettings lists hold settings for.
        /// </summary>
        public enum LayerTypes
        { 
            MainGraph,
            First_Overlay,
            Second_Overlay,
            Third_Overlay
        }

        /// <summary>
        /// Member names double as DataTable column names through ToString(), so renaming a member
        /// changes which column the Add methods read.
        /// </summary>
        public enum LayerDataColumns { 

            MeasureDate,
            USRMS,
            USMaxRMS,
            USPeak,
            USCrestFactor,
            VibAccRMS,
            VibAccPeak, 
            VibAccCrestFactor,
            VibVeloRMS,
            HumidityDryTemp,
            HumidityRel,
            TemperatureValue,
            RPMValue,
            MFLValue,
            GreaseQty
             
        };

        /// <summary>
        /// Sentinel for a missing reading. The Add methods set it as each loop value's start value,
        /// but rows with an empty cell are skipped before that value reaches the curve.
        /// </summary>
        public static double StaticTrendNullValue = -999;

        /// <summary>
        /// Adds the dry-temperature reading of the main category as a curve. The unit comes from
        /// the static temperature-unit helper rather than from the sensor group. Alarm lines use
        /// the Dry trigger field, and a prior alarm is drawn when the requested curve is
        /// "HumDryTemp".
        /// </summary>
        private void AddMainHumidityDryTempLayer(Curve curve, string PaneKey, DataTable LayerData, bool IsUltraSonic, List<SysConfig> Settings)
        {
            try
            {
                SysConfigBusinessLogic objSysConfigBL = new SysConfigBusinessLogic();
                List<SysConfig> ld_Settings = Settings;
                NodeBusinessLogic objNodeBl = new NodeBusinessLogic();
                SensorBusinessLogic objSensorBL = new SensorBusinessLogic();
                
                string measureUnit = string.Empty;

                measureUnit = UltraWave_Suite.Sensor.SensorBusinessLogic.TemperatureMeasureUnit();

                for (int indx = 0; indx < LayerData.Rows.Count; indx++)
                {
                    double humidityDryTemp = StaticTrendNullValue;
                    // A DBNull cell gives an empty string from ToString(), so missing readings
                    // drop out here; X and Y are always added together, so the two lists stay the
                    // same length.
                    if (LayerData.Rows[indx][LayerDataColumns.HumidityDryTemp.ToString()].ToString() != string.Empty)
                    {
                        humidityDryTemp = Convert.ToDouble(LayerData.Rows[indx][LayerDataColumns.HumidityDryTemp.ToString()]);
                        // Formatting to seconds and parsing back drops fractions of a second, e.g.
                        // 10:15:30.750 becomes 10:15:30; both steps use the current culture for
                        // month names.
                        DateTime mdate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[indx][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        // The OLE Automation date is a day count as a double, so a reading at noon
                        // ends in .5 and the time of day is the fraction.
                        double xTrend = mdate.ToOADate();
                        string graphLabel = string.Empty;
                        string nodeName = objNodeBl.RetrieveNodeFullPath(Convert.ToInt32(_MainCategory.ParentID.ToString()));
                        graphLabel = nodeName + "\n" + _ResManager.GetString("String10", BLShared.CurrentUICulture) + "\n" + humidityDryTemp.ToString() + " " + measureUnit + "\n" + mdate.ToString("dd/MMM/yyyy HH:mm:ss");

                        curve.XData.Add(xTrend);
                        // The float cast keeps about seven significant digits, so a value like
                        // 1234.56789 is stored as roughly 1234.568.
                        curve.YData.Add((float)humidityDryTemp);
                    }
                }
                

                // Key is unit, dash, pane key, e.g. "C-Pane1". When the X axis is not
                // synchronized, "-Dry" is added, giving "C-Pane1-Dry". That keeps this key apart
                // from the temperature layer's key, which has the same unit but ends in
                // "-Temperature".
                string yAxisKey = measureUnit + "-" + PaneKey;
                curve.YAxisTitle = _ResManager.GetString("String10", BLShared.CurrentUICulture) + " (" + measureUnit + ")";
                if (!_IsXAxisSynchronized)
                    yAxisKey = yAxisKey + "-Dry";
                curve.YAxisKey = yAxisKey;
                // The colour setting is read as a colour name, so the stored text must be a name
                // that Color.FromName recognizes.
                curve.LineColor = Color.FromName(objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValueLineColor));
                
                curve.i_LineType = objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValueLineStyle);
                curve.i_PointType = objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValuePointStyle);
                
                string ldstrMaxy = objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityDryTempValueMaxYValue);
                if (ldstrMaxy != string.Empty)
                    curve.MaxY = Convert.ToDouble(ldstrMaxy);

                _CurveList.Add(curve);
                
                // Only one branch runs. A prior alarm for this curve wins first. In synchronized
                // mode alarm lines follow the main-layer flag alone. Unsynchronized, alarm lines
                // are drawn only when there are no overlay categories.
                if (_ShowPriorAlarm && _PriorAlarmCurve == "HumDryTemp")
                    DrawPriorAlarm();
                else if (_IsXAxisSynchronized && _ShowMainLayerAlarms)
                    PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.Dry);
                else if (!_IsXAxisSynchronized && _OverlayCategoryList.Count == 0 && _ShowMainLayerAlarms)
                    PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.Dry);
                
                // Events are added only when the X axis is synchronized, whatever the alarm branch
                // above did.
                if (_IsXAxisSynchronized && _ShowMainLayerEvents)
                    PrepareEvents(Convert.ToInt32(_MainCategory.ParentID));
            }
            catch (Exception ex)
            {
                // Any failure, including bad dates, numbers or settings, is rethrown as
                // SDTException with the message, the class name and this method's signature.
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddMainHumidityDryTempLayer(Curve curve, string PaneKey, DataTable LayerData, bool IsUltraSonic, List<SysConfig> Settings)");
            }
            
        }

        /// <summary>
        /// Adds the relative-humidity reading of the main category as a curve. It follows the same
        /// steps as the dry-temperature layer, but uses its own settings keys, the
        /// "-RelativeHumidity" axis suffix, the RelativeHumidity trigger field and the "HumRel"
        /// prior-alarm name.
        /// </summary>
        private void AddMainHumidityRelLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)
        {
            try
            {
                SysConfigBusinessLogic objSysConfigBL = new SysConfigBusinessLogic();
                List<SysConfig> ld_Settings = Settings;
                NodeBusinessLogic objNodeBl = new NodeBusinessLogic();
                SensorBusinessLogic objSensorBL = new SensorBusinessLogic();
                
                string measureUnit = string.Empty;
                // Only the text before the first '-' of the sensor group unit is kept, e.g. "%-RH"
                // gives "%". A unit with no '-' is used whole. The sensor group comes from the
                // main category's sensor, so that chain must be filled in.
                measureUnit = objSensorBL.RetrieveSensorGroup(Convert.ToInt32(_MainCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit.Split('-')[0];
                
                for (int indx = 0; indx < LayerData.Rows.Count; indx++)
                {
                    double humidityRel = StaticTrendNullValue;
                    // Empty cells are skipped as in the other layers, so rows without a humidity
                    // value leave a gap in time, not a zero point.
                    if (LayerData.Rows[indx][LayerDataColumns.HumidityRel.ToString()].ToString() != string.Empty)
                    {
                        humidityRel = Convert.ToDouble(LayerData.Rows[indx][LayerDataColumns.HumidityRel.ToString()]);
                        DateTime mdate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[indx][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        double xTrend = mdate.ToOADate();
                        string graphLabel = string.Empty;
                        string nodeName = objNodeBl.RetrieveNodeFullPath(Convert.ToInt32(_MainCategory.ParentID.ToString()));
                        graphLabel = nodeName + "\n" + _ResManager.GetString("String11", BLShared.CurrentUICulture) + "\n" + humidityRel.ToString() + " " + measureUnit + "\n" + mdate.ToString("dd/MMM/yyyy HH:mm:ss");

                        curve.XData.Add(xTrend);
                        curve.YData.Add((float)humidityRel);
                    }
                }

                // Without synchronization the key becomes e.g. "%-Pane1-RelativeHumidity", so this
                // curve's key differs from those of the other main layers in the same pane.
                string yAxisKey = measureUnit + "-" + PaneKey;
                curve.YAxisTitle = _ResManager.GetString("String11", BLShared.CurrentUICulture) + " (" + measureUnit + ")";
                if (!_IsXAxisSynchronized)
                    yAxisKey = yAxisKey + "-RelativeHumidity";
                curve.YAxisKey = yAxisKey;
                curve.LineColor = Color.FromName(objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValueLineColor));
                
                curve.i_LineType = objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValueLineStyle);
                curve.i_PointType = objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValuePointStyle);
                
                string ldstrMaxy = objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.HumidityRelValueMaxYValue);
                if (ldstrMaxy != string.Empty)
                    curve.MaxY = Convert.ToDouble(ldstrMaxy);

                _CurveList.Add(curve);
                
                // Same precedence as the other layers: the prior alarm named "HumRel" first, then
                // alarm lines by synchronization mode and overlay count.
                if (_ShowPriorAlarm && _PriorAlarmCurve == "HumRel")
                    DrawPriorAlarm();
                else if (_IsXAxisSynchronized && _ShowMainLayerAlarms)
                    PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.RelativeHumidity);
                else if (!_IsXAxisSynchronized && _OverlayCategoryList.Count == 0 && _ShowMainLayerAlarms)
                    PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.RelativeHumidity);
                
                if (_IsXAxisSynchronized && _ShowMainLayerEvents)
                    PrepareEvents(Convert.ToInt32(_MainCategory.ParentID));
            
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddMainHumidityRelLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)");
            }

        }

        /// <summary>
        /// Adds the temperature reading of the main category as a curve. Like the dry-temperature
        /// layer it takes its unit from the static temperature helper. It uses the Temp* settings
        /// keys, the "-Temperature" suffix, the Temperature trigger field and the "Temp"
        /// prior-alarm name.
        /// </summary>
        private void AddMainTemperatureLayer(Curve curve, string PaneKey, DataTable LayerData, bool IsUltraSonic, List<SysConfig> Settings)
        {
            try
            {
                SysConfigBusinessLogic objSysConfigBL = new SysConfigBusinessLogic();
                List<SysConfig> ld_Settings = Settings;
                NodeBusinessLogic objNodeBl = new NodeBusinessLogic();
                SensorBusinessLogic objSensorBL = new SensorBusinessLogic();
                
                string measureUnit = string.Empty;
                
                // The unit does not depend on the category's sensor group, so this layer and the
                // dry-temperature layer always carry the same unit text.
                measureUnit = UltraWave_Suite.Sensor.SensorBusinessLogic.TemperatureMeasureUnit();

                for (int indx = 0; indx < LayerData.Rows.Count; indx++)
                {
                    double temperature = StaticTrendNullValue;
                    if (LayerData.Rows[indx][LayerDataColumns.TemperatureValue.ToString()].ToString() != string.Empty)
                    {
                        temperature = Convert.ToDouble(LayerData.Rows[indx][LayerDataColumns.TemperatureValue.ToString()]);
                        DateTime mdate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[indx][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        double xTrend = mdate.ToOADate();
                        string graphLabel = string.Empty;
                        string nodeName = objNodeBl.RetrieveNodeFullPath(Convert.ToInt32(_MainCategory.ParentID.ToString()));
                        graphLabel = nodeName + "\n" + _ResManager.GetString("String12", BLShared.CurrentUICulture) + "\n" + temperature.ToString() + " " + measureUnit + "\n" + mdate.ToString("dd/MMM/yyyy HH:mm:ss");

                        curve.XData.Add(xTrend);
                        curve.YData.Add((float)temperature);
                    }
                }

                // Without the "-Temperature" suffix this key would equal the dry-temperature
                // layer's key in the same pane, because both use the same unit; the suffix is
                // added only when not synchronized.
                string yAxisKey = measureUnit + "-" + PaneKey;
                curve.YAxisTitle = _ResManager.GetString("String12", BLShared.CurrentUICulture) + " (" + measureUnit + ")";
                if (!_IsXAxisSynchronized)
                    yAxisKey = yAxisKey + "-Temperature";
                curve.YAxisKey = yAxisKey;
                curve.LineColor = Color.FromName(objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValueLineColor));
                
                curve.i_LineType = objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValueLineStyle);
                curve.i_PointType = objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValuePointStyle);
                
                string ldstrMaxy = objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.TempValueMaxYValue);
                if (ldstrMaxy != string.Empty)
                    curve.MaxY = Convert.ToDouble(ldstrMaxy);

                _CurveList.Add(curve);
                
                // The prior alarm is drawn only when the requested curve name is exactly "Temp";
                // any other name falls through to the alarm-line branches.
                if (_ShowPriorAlarm && _PriorAlarmCurve == "Temp")
                    DrawPriorAlarm();
                else if (_IsXAxisSynchronized && _ShowMainLayerAlarms)
                    PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.Temperature);
                else if (!_IsXAxisSynchronized && _OverlayCategoryList.Count == 0 && _ShowMainLayerAlarms)
                    PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.Temperature);
                
                if (_IsXAxisSynchronized && _ShowMainLayerEvents)
                    PrepareEvents(Convert.ToInt32(_MainCategory.ParentID));
            
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddMainTemperatureLayer(Curve curve, string PaneKey, DataTable LayerData, bool IsUltraSonic, List<SysConfig> Settings)");
            }
            
        }

        /// <summary>
        /// Adds the RPM reading of the main category as a curve. Unlike relative humidity, it uses
        /// the full sensor group unit without splitting on '-'. It has its own RPM settings keys,
        /// the "-RPM" suffix, the RPM trigger field and the "RPM" prior-alarm name.
        /// </summary>
        private void AddMainRPMLayer(Curve curve, string PaneKey, DataTable LayerData, bool IsUltraSonic, List<SysConfig> Settings)
        {
            try
            {
                SysConfigBusinessLogic objSysConfigBL = new SysConfigBusinessLogic();
                List<SysConfig> ld_Settings = Settings;
                NodeBusinessLogic objNodeBl = new NodeBusinessLogic();
                SensorBusinessLogic objSensorBL = new SensorBusinessLogic();

                string measureUnit = string.Empty;
                
                // Whole unit string is used, so a unit such as "r-min" keeps its dash and appears
                // in full in both the axis key and the title.
                measureUnit = objSensorBL.RetrieveSensorGroup(Convert.ToInt32(_MainCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit;
                
                for (int indx = 0; indx < LayerData.Rows.Count; indx++)
                {
                    double rpm = StaticTrendNullValue;
                    // Rows without an RPM value are skipped, so they leave a gap in the curve.
                    if (LayerData.Rows[indx][LayerDataColumns.RPMValue.ToString()].ToString() != string.Empty)
                    {
                        rpm = Convert.ToDouble(LayerData.Rows[indx][LayerDataColumns.RPMValue.ToString()]);
                        DateTime mdate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[indx][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        double xTrend = mdate.ToOADate();
                        string graphLabel = string.Empty;
                        string nodeName = objNodeBl.RetrieveNodeFullPath(Convert.ToInt32(_MainCategory.ParentID.ToString()));
                        graphLabel = nodeName + "\n" + _ResManager.GetString("String13", BLShared.CurrentUICulture) + "\n" + rpm.ToString() + " " + measureUnit + "\n" + mdate.ToString("dd/MMM/yyyy HH:mm:ss");

                        curve.XData.Add(xTrend);
                        curve.YData.Add((float)rpm);
                    }
                }

                // Axis title is the localized label followed by the unit in brackets, e.g. "Label
                // (rpm)". The key gets "-RPM" only when not synchronized.
                string yAxisKey = measureUnit + "-" + PaneKey;
                curve.YAxisTitle = _ResManager.GetString("String13", BLShared.CurrentUICulture) + " (" + measureUnit + ")";
                if (!_IsXAxisSynchronized)
                    yAxisKey = yAxisKey + "-RPM";
                curve.YAxisKey = yAxisKey;
                curve.LineColor = Color.FromName(objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValueLineColor));
                
                curve.i_LineType = objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValueLineStyle);
                curve.i_PointType = objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValuePointStyle);
                
                string ldstrMaxy = objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.RPMValueMaxYValue);
                if (ldstrMaxy != string.Empty)
                    curve.MaxY = Convert.ToDouble(ldstrMaxy);

                _CurveList.Add(curve);
                
                // Same one-of-three choice as the other layers, keyed on the prior-alarm name
                // "RPM".
                if (_ShowPriorAlarm && _PriorAlarmCurve == "RPM")
                    DrawPriorAlarm();
                else if (_IsXAxisSynchronized && _ShowMainLayerAlarms)
                    PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.RPM);
                else if (!_IsXAxisSynchronized && _OverlayCategoryList.Count == 0 && _ShowMainLayerAlarms)
                    PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.RPM);
                
                if (_IsXAxisSynchronized && _ShowMainLayerEvents)
                    PrepareEvents(Convert.ToInt32(_MainCategory.ParentID));
            
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddMainRPMLayer(Curve curve, string PaneKey, DataTable LayerData, bool IsUltraSonic, List<SysConfig> Settings)");
            }
            
        }

        /// <summary>
        /// Adds the MFL reading of the main category as a curve, using the full sensor group unit,
        /// the MFL settings keys, the "-MFL" suffix, the MFL trigger field and the "MFL"
        /// prior-alarm name.
        /// </summary>
        private void AddMainMFLLayer(Curve curve, string PaneKey, DataTable LayerData, bool IsUltraSonic, List<SysConfig> Settings)
        {
            try
            {
                SysConfigBusinessLogic objSysConfigBL = new SysConfigBusinessLogic();
                List<SysConfig> ld_Settings = Settings;
                NodeBusinessLogic objNodeBl = new NodeBusinessLogic();
                SensorBusinessLogic objSensorBL = new SensorBusinessLogic();
                
                string measureUnit = string.Empty;
                // The unit is read from the sensor group of the main category's sensor, as in the
                // RPM layer, with no split.
                measureUnit = objSensorBL.RetrieveSensorGroup(Convert.ToInt32(_MainCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit;
                
                for (int indx = 0; indx < LayerData.Rows.Count; indx++)
                {
                    double mfl = StaticTrendNullValue;
                    // An empty MFL cell skips the row, so the curve holds only rows that have a
                    // reading.
                    if (LayerData.Rows[indx][LayerDataColumns.MFLValue.ToString()].ToString() != string.Empty)
                    {
                        mfl = Convert.ToDouble(LayerData.Rows[indx][LayerDataColumns.MFLValue.ToString()]);
                        DateTime mdate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[indx][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        double xTrend = mdate.ToOADate();
                        string graphLabel = string.Empty;
                        string nodeName = objNodeBl.RetrieveNodeFullPath(Convert.ToInt32(_MainCategory.ParentID.ToString()));
                        graphLabel = nodeName + "\n" + _ResManager.GetString("String14", BLShared.CurrentUICulture) + "\n" + mfl.ToString() + " " + measureUnit + "\n" + mdate.ToString("dd/MMM/yyyy HH:mm:ss");

                        curve.XData.Add(xTrend);
                        curve.YData.Add((float)mfl);
                    }
                }


                // When not synchronized the key ends in "-MFL", e.g. "U-Pane1-MFL", keeping it
                // apart from the other main-layer keys.
                string yAxisKey = measureUnit + "-" + PaneKey;
                curve.YAxisTitle = _ResManager.GetString("String14", BLShared.CurrentUICulture) + " (" + measureUnit + ")";
                if (!_IsXAxisSynchronized)
                    yAxisKey = yAxisKey + "-MFL";
                curve.YAxisKey = yAxisKey;
                curve.LineColor = Color.FromName(objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValueLineColor));
                
                curve.i_LineType = objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValueLineStyle);
                curve.i_PointType = objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValuePointStyle);
                
                string ldstrMaxy = objSysConfigBL.RetrieveStaticTrendingGraphSetting(ld_Settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.MFLValueMaxYValue);
                if (ldstrMaxy != string.Empty)
                    curve.MaxY = Convert.ToDouble(ldstrMaxy);

                // Adds the finished curve through the CurveList member rather than the _CurveList
                // field used by the other layers.
                CurveList.Add(curve);
                
                // Prior alarm "MFL" wins. Otherwise alarm lines are drawn for the MFL trigger
                // field under the same synchronization and overlay rules as the other layers.
                if (_ShowPriorAlarm && _PriorAlarmCurve == "MFL")
                    DrawPriorAlarm();
                else if (_IsXAxisSynchronized && _ShowMainLayerAlarms)
                    PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.MFL);
                else if (!_IsXAxisSynchronized && _OverlayCategoryList.Count == 0 && _ShowMainLayerAlarms)
                    PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.MFL);

                if (_IsXAxisSynchronized && _ShowMainLayerEvents)
                    PrepareEvents(Convert.ToInt32(_MainCategory.ParentID));
            
            }
            catch (Exception ex)
            {
                // Wraps any failure in SDTException with the message, class name and this method's
                // signature, like the other layers.
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddMainMFLLayer(Curve curve, string PaneKey, DataTable LayerData, bool IsUltraSonic, List<SysConfig> Settings)");
            }
                      
        }


        /// <summary>
        /// Tag text for the graph, stored in _Tag with no processing.
        /// </summary>
        public string GraphTag { get { return _Tag; } set { _Tag = value; } }
        
        /// <summary>
        /// Switches every Add method between shared and per-layer Y axis keys, and decides whether
        /// alarms and events are drawn. Set it before adding layers.
        /// </summary>
        public bool IsXAxisSynchronized { get { return _IsXAxisSynchronized; } set { _IsXAxisSynchronized = value; } }

        /// <summary>
        /// Formatting to seconds and parsing back drops fractions, e.g. 14:05:09.999 comes back as
        /// 14:05:09. The format and the parse use the same culture separators, so the round trip
        /// parses.
        /// </summary>
        public DateTime MaximumDateTime{get { return DateTime.ParseExact(_MaxDate.ToString("dd/MM/yyyy HH:mm:ss"), "dd/MM/yyyy HH:mm:ss", null); }}

        /// <summary>
        /// Returned as stored, fractions of a second kept, unlike MaximumDateTime.
        /// </summary>
        public DateTime MinimumDateTime { get { return _MinDate; }}

        /// <summary>
        /// The Add methods read the parent ID, the sensor group and the alarm settings of this
        /// node, so it must be set before any layer is added.
        /// </summary>
        public MeasurementNode MainCategory { get { return _MainCategory; } set { _MainCategory = value; } }

        /// <summary>
        /// An empty list turns on main-layer alarm lines in unsynchronized mode; any overlay in it
        /// turns them off there.
        /// </summary>
        public List<MeasurementNode> OverlayCategoryList { get { return _OverlayCategoryList; } set { _OverlayCategoryList = value; } }

        public List<SysConfig> GeneralSettings { get { return _GeneralSettings; } set { _GeneralSettings = value; } }

        /// <summary>
        /// Settings list for the main graph layer, next to the three overlay lists below.
        /// </summary>
        public List<SysConfig> GraphSettings { get { return _GraphSettings; } set { _GraphSettings = value; } }

        public List<SysConfig> OverlayOneSettings { get { return _OverlayOneSettings; } set { _OverlayOneSettings = value; } }

        public List<SysConfig> OverlayTwoSettings { get { return _OverlayTwoSettings; } set { _OverlayTwoSettings = value; } }

        public List<SysConfig> OverlayThreeSettings { get { return _OverlayThreeSettings; } set { _OverlayThreeSettings = value; } }

    }
}
