/*
 * Turns the rows of a measurement DataTable into plotted curves for the main category's sensor,
 * with one private method per measured quantity: ultrasonic RMS, max RMS, peak and crest factor,
 * plus LubeSense RMS and max RMS. Each method reads the sensor group's unit and walks the rows,
 * skipping empty cells. For each remaining row it appends a point whose X is the measure date as
 * an OLE Automation day number and whose Y is the value as a float. It then builds the Y axis key
 * and title, styles the curve from the caller's settings list and adds it to the shared
 * _CurveList. Finally, the prior-alarm, synchronization, overlay and show flags decide whether a
 * prior alarm, horizontal alarm lines and events are prepared.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Data;
using System.Resources;
using UltraWave_Suite.Node;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Alarm;

namespace UltraWave_Suite.CustomUIControls.StaticTrendPanel
{
    /// <summary>
    /// This class contains business logic to get static measured values 
    /// corresponding particular sensor.
    /// </summary>
    public partial class StaticTrendBusinessLogic
    {
        #region Add_Graph_Configured_Sensor_Layer
        /// <summary>
        /// Adds US-RMS currently available LayerData into the curve and 
        /// sets various settings.
        /// </summary>
        /// <param name="curve">Current curve</param>
        /// <param name="PaneKey">Current PaneKey</param>
        /// <param name="LayerData">Available Layer Data from database</param>
        /// <param name="IsUltraSonic">true, if the sensor is same as Ultrasonic sensor otherwise false</param>
        /// <param name="Settings">Graph settings</param>
        private void AddMainUSRMSLayer(Curve curve, string PaneKey, DataTable LayerData, bool IsUltraSonic, List<SysConfig> Settings)
        {
            // Any exception below is caught at the end and rethrown as SDTException, such as a
            // cell or date that cannot be converted or a non-numeric MaxY setting; points already
            // appended stay in curve, but the curve reaches _CurveList only if every step before
            // that Add succeeded.
            try
            {
                // The SysConfigBusinessLogic instance only looks values up in the list passed by
                // the caller; settings is the same list reference under a local name.
                SysConfigBusinessLogic sysApp = new SysConfigBusinessLogic();
                List<SysConfig> settings = Settings;
                NodeBusinessLogic objNodeBL = new NodeBusinessLogic();
                SensorBusinessLogic objSensorGroupBL = new SensorBusinessLogic();
                string measurementUnit = string.Empty;
                // The unit comes from the sensor group of MainCategory's sensor and is fetched
                // once per call, so every point, the axis key and the axis title share it; an ID
                // that Convert.ToInt32 cannot convert throws into the catch.
                measurementUnit = objSensorGroupBL.RetrieveSensorGroup(Convert.ToInt32(MainCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit;

                // Points are appended in the table's row order, so the curve's X order is whatever
                // order the rows arrived in; an empty table leaves the curve with no points, yet
                // it is still keyed, styled and added.
                for (int count = 0; count < LayerData.Rows.Count; count++)
                {
                    double Value = StaticTrendNullValue;

                    // DBNull.ToString gives an empty string, so null and empty USRMS cells are
                    // both skipped and their MeasureDate is never read.
                    if (LayerData.Rows[count][LayerDataColumns.USRMS.ToString()].ToString() != string.Empty)
                    {
                        Value = Convert.ToDouble(LayerData.Rows[count][LayerDataColumns.USRMS.ToString()]);
                        // Formatting to whole seconds and parsing back in the same culture drops
                        // the sub-second part, e.g. 10:15:30.750 becomes 10:15:30, so two readings
                        // in one second share an X value.
                        var measureDate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[count][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        // ToOADate gives days as a double with the time of day as the fraction,
                        // e.g. a reading at 18:00 adds 0.75, which keeps the X axis numeric.
                        double XValue = measureDate.ToOADate();
                        string CurveLegend = string.Empty;
                        CurveLegend = objNodeBL.RetrieveNodeFullPath(Convert.ToInt32(MainCategory.ParentID.ToString()))
                            + "\n" + _ResManager.GetString("String1", BLShared.CurrentUICulture) + "\n" + Value + " " + measurementUnit + "\n" + measureDate.ToString("dd/MMM/yyyy HH:mm:ss");
                        // XData and YData grow together, so index i of one matches index i of the
                        // other; the cast to float keeps about seven significant digits, e.g.
                        // 12.3456789012 is stored as about 12.34568.
                        curve.XData.Add(XValue);
                        curve.YData.Add((float)Value);
                    }
                }

                // Example: unit dB and PaneKey P1 give dB-P1, and unsynchronized mode appends
                // -USRMS for dB-P1-USRMS; with a synchronized X axis, every curve of one unit in
                // one pane gets the same key.
                string CurveYAxisKey = measurementUnit + "-" + PaneKey;
                // The title is the String1 resource text for the current UI culture followed by
                // the unit in parentheses.
                curve.YAxisTitle = _ResManager.GetString("String1", BLShared.CurrentUICulture) + " (" + measurementUnit + ")";
                if (!_IsXAxisSynchronized)
                {
                    CurveYAxisKey += "-USRMS";
                }

                curve.YAxisKey = CurveYAxisKey;

                //Get Graph Settings
                curve.LineColor = Color.FromName(sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSLineColor));
                // i_LineType and i_PointType receive the setting text as it is stored.
                curve.i_LineType = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSLineStyle);
                curve.i_PointType = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSPointStyle);

                string MaxYValue = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRMSMaxYValue);
                if (MaxYValue != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(MaxYValue);
                }
                // The curve is already in _CurveList when DrawPriorAlarm,
                // PrepareAllAlarmsHorizontalLines or PrepareEvents run below.
                _CurveList.Add(curve);

                //To add alarms on graph
                //Added condition for prior alarm
                if (_ShowPriorAlarm && _PriorAlarmCurve == "USRMS")
                {
                    // The prior alarm wins only when it is switched on and tied to the text USRMS;
                    // in that case no horizontal alarm lines are prepared for this layer.
                    this.DrawPriorAlarm();
                }
                else
                {
                    // Alarm lines need _ShowMainLayerAlarms plus either a synchronized X axis, or
                    // an unsynchronized one with no overlay categories; unsynchronized with
                    // overlays gives the main layer no alarm lines.
                    if (_IsXAxisSynchronized && _ShowMainLayerAlarms)
                    {
                        // The trigger field picks which of _MainCategory's alarms become
                        // horizontal lines.
                        this.PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.USRMS);
                    }
                    else if (!_IsXAxisSynchronized && _OverlayCategoryList.Count == 0 && _ShowMainLayerAlarms)
                    {
                        this.PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.USRMS);
                    }
                }

                // Events depend only on synchronization and _ShowMainLayerEvents, not on which
                // alarm branch ran, and are looked up by the main category's ParentID.
                if (_IsXAxisSynchronized && _ShowMainLayerEvents)
                {
                    PrepareEvents(Convert.ToInt32(_MainCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                // Only the message text travels on, with the class and method signature as text,
                // so callers see an SDTException for every failure here.
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddMainUSRMSLayer(Curve curve, string PaneKey, DataTable LayerData, bool IsUltraSonic, List<SysConfig> Settings)");
            }
        }

        /// <summary>
        /// Adds US-Max RMS currently available LayerData into the curve and 
        /// sets various settings.
        /// </summary>
        /// <param name="curve">Current curve</param>
        /// <param name="PaneKey">Current PaneKey</param>
        /// <param name="LayerData">Available Layer Data from database</param>
        /// <param name="Settings">Graph settings</param>
        private void AddMainUSMaxRMSLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)
        {
            // Follows the same steps as AddMainUSRMSLayer but uses the USMaxRMS column, the
            // USMaxRMS style entries, the -USMaxRMS axis suffix, resource String2 and the USMaxRMS
            // alarm field.
            try
            {
                SysConfigBusinessLogic sysApp = new SysConfigBusinessLogic();
                List<SysConfig> settings = Settings;
                // Value is declared once, outside the loop; each non-empty row overwrites it
                // before its point is added, so every point carries its own row's value.
                double Value = StaticTrendNullValue;
                NodeBusinessLogic objNodeBL = new NodeBusinessLogic();
                SensorBusinessLogic objSensorGroupBL = new SensorBusinessLogic();
                string measurementUnit = string.Empty;
                // One unit per call, taken from MainCategory's sensor group, is shared by all
                // points, the key and the title.
                measurementUnit = objSensorGroupBL.RetrieveSensorGroup(Convert.ToInt32(MainCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit;

                for (int count = 0; count < LayerData.Rows.Count; count++)
                {
                    // DBNull or empty USMaxRMS cells are skipped, so the curve can have fewer
                    // points than LayerData.Rows.Count.
                    if (LayerData.Rows[count][LayerDataColumns.USMaxRMS.ToString()].ToString() != string.Empty)
                    {
                        Value = Convert.ToDouble(LayerData.Rows[count][LayerDataColumns.USMaxRMS.ToString()]);
                        // Truncation to whole seconds works as in the RMS layer before the date
                        // becomes an OLE Automation day number.
                        var measureDate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[count][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        double XValue = measureDate.ToOADate();
                        string CurveLegend = string.Empty;
                        CurveLegend = objNodeBL.RetrieveNodeFullPath(Convert.ToInt32(MainCategory.ParentID.ToString()))
                            + "\n" + _ResManager.GetString("String2", BLShared.CurrentUICulture) + "\n" + Value + " " + measurementUnit + "\n" + measureDate.ToString("dd/MMM/yyyy HH:mm:ss");
                        // The paired Add calls keep XData and YData the same length; the float
                        // cast narrows the value.
                        curve.XData.Add(XValue);
                        curve.YData.Add((float)Value);
                    }
                }

                // Unsynchronized example: unit dB and pane P2 give dB-P2-USMaxRMS; synchronized,
                // the key stays dB-P2.
                string CurveYAxisKey = measurementUnit + "-" + PaneKey;
                if (!_IsXAxisSynchronized)
                {
                    CurveYAxisKey += "-USMaxRMS";
                }

                curve.YAxisKey = CurveYAxisKey;
                // The title is the String2 resource text with the unit in parentheses.
                curve.YAxisTitle = _ResManager.GetString("String2", BLShared.CurrentUICulture) + " (" + measurementUnit + ")";

                //Get Graph Settings
                curve.LineColor = Color.FromName(sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSLineColor));
                curve.i_LineType = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSLineStyle);
                curve.i_PointType = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSPointStyle);

                // MaxY changes only for a non-empty setting, and non-numeric text throws into the
                // catch.
                string MaxYValue = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.USMaxRMSMaxYValue);
                if (MaxYValue != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(MaxYValue);
                }
                // The curve is added before any alarm or event work.
                _CurveList.Add(curve);

                //To add alarms on graph
                //Added condition for prior alarm
                if (_ShowPriorAlarm && _PriorAlarmCurve == "USMaxRMS")
                {
                    // The prior alarm replaces the horizontal lines only when _PriorAlarmCurve is
                    // exactly USMaxRMS.
                    this.DrawPriorAlarm();
                }
                else
                {
                    // The same two conditions as the other layers allow alarm lines, both passing
                    // the USMaxRMS field.
                    if (_IsXAxisSynchronized && _ShowMainLayerAlarms)
                    {
                        this.PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS);
                    }
                    else if (!_IsXAxisSynchronized && _OverlayCategoryList.Count == 0 && _ShowMainLayerAlarms)
                    {
                        this.PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS);
                    }
                }

                // Events are prepared only with a synchronized X axis and main-layer events
                // switched on.
                if (_IsXAxisSynchronized && _ShowMainLayerEvents)
                {
                    PrepareEvents(Convert.ToInt32(_MainCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure in SDTException, keeping only the message and naming this
                // method's signature as text.
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddMainUSMaxRMSLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)");
            }
        }

        /// <summary>
        /// Adds US-Peak currently available LayerData into the curve and 
        /// sets various settings.
        /// </summary>
        /// <param name="curve">Current curve</param>
        /// <param name="PaneKey">Current PaneKey</param>
        /// <param name="LayerData">Available Layer Data from database</param>
        /// <param name="Settings">Graph settings</param>
        private void AddMainUSPeakLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)
        {
            // Reads the USPeak column but takes its styles from the USRealPeak settings entries,
            // with resource String3 and alarm field USPeak.
            try
            {
                SysConfigBusinessLogic sysApp = new SysConfigBusinessLogic();
                List<SysConfig> settings = Settings;
                NodeBusinessLogic objNodeBL = new NodeBusinessLogic();
                SensorBusinessLogic objSensorGroupBL = new SensorBusinessLogic();
                string measurementUnit = string.Empty;
                measurementUnit = objSensorGroupBL.RetrieveSensorGroup(Convert.ToInt32(MainCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit;
                // Each row gets a fresh Value, but it is only used when the USPeak cell is
                // non-empty.
                for (int count = 0; count < LayerData.Rows.Count; count++)
                {
                    double Value = StaticTrendNullValue;
                    // DBNull and empty USPeak cells add no point.
                    if (LayerData.Rows[count][LayerDataColumns.USPeak.ToString()].ToString() != string.Empty)
                    {
                        Value = Convert.ToDouble(LayerData.Rows[count][LayerDataColumns.USPeak.ToString()]);
                        // The measure date is cut to whole seconds before conversion.
                        var measureDate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[count][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        double XValue = measureDate.ToOADate();
                        string CurveLegend = string.Empty;
                        CurveLegend = objNodeBL.RetrieveNodeFullPath(Convert.ToInt32(MainCategory.ParentID.ToString()))
                            + "\n" + _ResManager.GetString("String3", BLShared.CurrentUICulture) + "\n" + Value + " " + measurementUnit + "\n" + measureDate.ToString("dd/MMM/yyyy HH:mm:ss");
                        // X is the OLE Automation day number and Y the float value, appended at
                        // matching indexes.
                        curve.XData.Add(XValue);
                        curve.YData.Add((float)Value);
                    }
                }

                // Unsynchronized example: dB and P1 give dB-P1-USPeak.
                string CurveYAxisKey = measurementUnit + "-" + PaneKey;
                if (!_IsXAxisSynchronized)
                {
                    CurveYAxisKey += "-USPeak";
                }
                curve.YAxisKey = CurveYAxisKey;
                // The title is String3 with the unit in parentheses.
                curve.YAxisTitle = _ResManager.GetString("String3", BLShared.CurrentUICulture) + " (" + measurementUnit + ")";

                //Get Graph Settings
                curve.LineColor = Color.FromName(sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakLineColor));
                curve.i_LineType = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakLineStyle);
                curve.i_PointType = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakPointStyle);

                // The USRealPeakMaxYValue entry sets MaxY only when non-empty.
                string MaxYValue = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.USRealPeakMaxYValue);
                if (MaxYValue != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(MaxYValue);
                }
                // The curve is listed before alarms and events are prepared.
                _CurveList.Add(curve);

                //To add alarms on graph
                //Added condition for prior alarm
                if (_ShowPriorAlarm && _PriorAlarmCurve == "USPeak")
                {
                    // The prior alarm is drawn for this layer when _PriorAlarmCurve is USPeak.
                    this.DrawPriorAlarm();
                }
                else
                {
                    // Otherwise alarm lines for the USPeak field follow the synchronization and
                    // overlay rule.
                    if (_IsXAxisSynchronized && _ShowMainLayerAlarms)
                    {
                        this.PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.USPeak);
                    }
                    else if (!_IsXAxisSynchronized && _OverlayCategoryList.Count == 0 && _ShowMainLayerAlarms)
                    {
                        this.PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.USPeak);
                    }
                }

                // Events need a synchronized X axis and _ShowMainLayerEvents.
                if (_IsXAxisSynchronized && _ShowMainLayerEvents)
                {
                    PrepareEvents(Convert.ToInt32(_MainCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                // Failures are rethrown as SDTException carrying this method's signature text.
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddMainUSPeakLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)");
            }
        }

        /// <summary>
        /// Adds US-Crest currently available LayerData into the curve and 
        /// sets various settings.
        /// </summary>
        /// <param name="curve">Current curve</param>
        /// <param name="PaneKey">Current PaneKey</param>
        /// <param name="LayerData">Available Layer Data from database</param>
        /// <param name="Settings">Graph settings</param>
        private void AddMainUSCrestLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)
        {
            // Reads the USCrestFactor column; the axis title here carries no unit, though the unit
            // still forms the start of the axis key.
            try
            {
                SysConfigBusinessLogic sysApp = new SysConfigBusinessLogic();
                List<SysConfig> settings = Settings;
                NodeBusinessLogic objNodeBL = new NodeBusinessLogic();
                SensorBusinessLogic objSensorGroupBL = new SensorBusinessLogic();
                string measurementUnit = string.Empty;
                // The unit is still fetched because the key below is built from it.
                measurementUnit = objSensorGroupBL.RetrieveSensorGroup(Convert.ToInt32(MainCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit;
                for (int count = 0; count < LayerData.Rows.Count; count++)
                {
                    double Value = StaticTrendNullValue;
                    // Empty or DBNull crest cells are skipped.
                    if (LayerData.Rows[count][LayerDataColumns.USCrestFactor.ToString()].ToString() != string.Empty)
                    {
                        Value = Convert.ToDouble(LayerData.Rows[count][LayerDataColumns.USCrestFactor.ToString()]);
                        // Dates are truncated to whole seconds and then turned into day numbers
                        // for X.
                        var measureDate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[count][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        double XValue = measureDate.ToOADate();
                        string CurveLegend = string.Empty;
                        CurveLegend = objNodeBL.RetrieveNodeFullPath(Convert.ToInt32(MainCategory.ParentID.ToString())) + "\n"
                            + _ResManager.GetString("String4", BLShared.CurrentUICulture) + "\n" + Value + " " + measurementUnit + "\n" + measureDate.ToString("dd/MMM/yyyy HH:mm:ss");
                        // XData and YData are appended in step; the crest value is narrowed to
                        // float.
                        curve.XData.Add(XValue);
                        curve.YData.Add((float)Value);
                    }
                }

                // Unsynchronized example: dB and P1 give dB-P1-USCrestFactor.
                string CurveYAxisKey = measurementUnit + "-" + PaneKey;
                if (!_IsXAxisSynchronized)
                {
                    CurveYAxisKey += "-USCrestFactor";
                }
                curve.YAxisKey = CurveYAxisKey;
                // The title is only the String4 text, with no unit in parentheses.
                curve.YAxisTitle = _ResManager.GetString("String4", BLShared.CurrentUICulture);

                //Get Graph Settings
                curve.LineColor = Color.FromName(sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactLineColor));
                curve.i_LineType = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactLineStyle);
                curve.i_PointType = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFactPointStyle);

                // An empty MaxY setting leaves the curve's MaxY unchanged.
                string MaxYValue = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.USCrestFacMaxYValue);
                if (MaxYValue != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(MaxYValue);
                }
                // The curve is added to _CurveList before alarm handling.
                _CurveList.Add(curve);

                //To add alarms on graph
                //Added condition for prior alarm
                if (_ShowPriorAlarm && _PriorAlarmCurve == "USCrest")
                {
                    // The prior-alarm text checked here is USCrest, while the axis suffix and
                    // alarm field use USCrestFactor, so _PriorAlarmCurve must hold exactly USCrest
                    // to select this branch.
                    this.DrawPriorAlarm();
                }
                else
                {
                    // Horizontal alarm lines use the USCrestFactor trigger field.
                    if (_IsXAxisSynchronized && _ShowMainLayerAlarms)
                    {
                        this.PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor);
                    }
                    else if (!_IsXAxisSynchronized && _OverlayCategoryList.Count == 0 && _ShowMainLayerAlarms)
                    {
                        this.PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor);
                    }
                }

                // Events follow the same synchronized-only rule.
                if (_IsXAxisSynchronized && _ShowMainLayerEvents)
                {
                    PrepareEvents(Convert.ToInt32(_MainCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                // Any failure surfaces as SDTException with this method's signature text.
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddMainUSCrestLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)");
            }
        }

        /// <summary>
        /// Adds LubeSense-RMS currently available LayerData into the curve and 
        /// sets various settings.
        /// </summary>
        /// <param name="curve">Current curve</param>
        /// <param name="PaneKey">Current PaneKey</param>
        /// <param name="LayerData">Available Layer Data from database</param>
        /// <param name="IsUltraSonic">true, if the sensor is same as Ultrasonic sensor otherwise false</param>
        /// <param name="Settings">Graph settings</param>
        private void AddMainLubeSenseRMSLayer(Curve curve, string PaneKey, DataTable LayerData, bool IsUltraSonic, List<SysConfig> Settings)
        {
            // Uses the USRMS column, resource String1, the -USRMS suffix, the USRMS prior-alarm
            // text and the USRMS alarm field, the same as AddMainUSRMSLayer; only the LubeSenseRMS
            // style and MaxY entries differ.
            try
            {
                SysConfigBusinessLogic sysApp = new SysConfigBusinessLogic();
                List<SysConfig> settings = Settings;
                NodeBusinessLogic objNodeBL = new NodeBusinessLogic();
                SensorBusinessLogic objSensorGroupBL = new SensorBusinessLogic();
                string measurementUnit = string.Empty;
                // The unit again comes from MainCategory's sensor group.
                measurementUnit = objSensorGroupBL.RetrieveSensorGroup(Convert.ToInt32(MainCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit;

                for (int count = 0; count < LayerData.Rows.Count; count++)
                {
                    double Value = StaticTrendNullValue;

                    // DBNull or empty USRMS cells produce no point.
                    if (LayerData.Rows[count][LayerDataColumns.USRMS.ToString()].ToString() != string.Empty)
                    {
                        Value = Convert.ToDouble(LayerData.Rows[count][LayerDataColumns.USRMS.ToString()]);
                        // Whole-second truncation, then OLE Automation day number, as in the other
                        // layers.
                        var measureDate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[count][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        double XValue = measureDate.ToOADate();
                        string CurveLegend = string.Empty;
                        CurveLegend = objNodeBL.RetrieveNodeFullPath(Convert.ToInt32(MainCategory.ParentID.ToString()))
                            + "\n" + _ResManager.GetString("String1", BLShared.CurrentUICulture) + "\n" + Value + " " + measurementUnit + "\n" + measureDate.ToString("dd/MMM/yyyy HH:mm:ss");
                        // Appends the matching X and float Y values.
                        curve.XData.Add(XValue);
                        curve.YData.Add((float)Value);
                    }
                }


                // In unsynchronized mode this key also ends in -USRMS, so for one unit and pane it
                // equals the key the US RMS layer builds.
                string CurveYAxisKey = measurementUnit + "-" + PaneKey;
                curve.YAxisTitle = _ResManager.GetString("String1", BLShared.CurrentUICulture) + " (" + measurementUnit + ")";
                if (!_IsXAxisSynchronized)
                {
                    CurveYAxisKey += "-USRMS";
                }

                curve.YAxisKey = CurveYAxisKey;

                //Get Graph Settings
                curve.LineColor = Color.FromName(sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSLineColor));
                curve.i_LineType = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSLineStyle);
                curve.i_PointType = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSPointStyle);

                // MaxY comes from LubeSenseRMSMaxYValue when that setting is non-empty.
                string MaxYValue = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRMSMaxYValue);
                if (MaxYValue != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(MaxYValue);
                }
                // The curve is listed before alarms and events.
                _CurveList.Add(curve);

                //To add alarms on graph
                //Added condition for prior alarm
                if (_ShowPriorAlarm && _PriorAlarmCurve == "USRMS")
                {
                    // The prior alarm is drawn here when _PriorAlarmCurve is USRMS.
                    this.DrawPriorAlarm();
                }
                else
                {
                    // Otherwise USRMS alarm lines follow the synchronization and overlay rule.
                    if (_IsXAxisSynchronized && _ShowMainLayerAlarms)
                    {
                        this.PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.USRMS);
                    }
                    else if (!_IsXAxisSynchronized && _OverlayCategoryList.Count == 0 && _ShowMainLayerAlarms)
                    {
                        this.PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.USRMS);
                    }
                }

                // Events appear only with a synchronized X axis and main-layer events switched on.
                if (_IsXAxisSynchronized && _ShowMainLayerEvents)
                {
                    PrepareEvents(Convert.ToInt32(_MainCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped as SDTException with this method's signature text.
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddMainLubeSenseRMSLayer(Curve curve, string PaneKey, DataTable LayerData, bool IsUltraSonic, List<SysConfig> Settings)");
            }
        }

        /// <summary>
        /// Adds LubeSense-Max RMS currently available LayerData into the curve and 
        /// sets various settings.
        /// </summary>
        /// <param name="curve">Current curve</param>
        /// <param name="PaneKey">Current PaneKey</param>
        /// <param name="LayerData">Available Layer Data from database</param>
        /// <param name="Settings">Graph settings</param>
        private void AddMainLubeSenseMaxRMSLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)
        {
            // Uses the USMaxRMS column, resource String2, the -USMaxRMS suffix and the USMaxRMS
            // alarm field, with styles from the LubeSenseMaxRMS entries.
            try
            {
                SysConfigBusinessLogic sysApp = new SysConfigBusinessLogic();
                List<SysConfig> settings = Settings;
                // Value lives outside the loop and is overwritten for each non-empty row.
                double Value = StaticTrendNullValue;
                NodeBusinessLogic objNodeBL = new NodeBusinessLogic();
                SensorBusinessLogic objSensorGroupBL = new SensorBusinessLogic();
                string measurementUnit = string.Empty;
                measurementUnit = objSensorGroupBL.RetrieveSensorGroup(Convert.ToInt32(MainCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit;

                for (int count = 0; count < LayerData.Rows.Count; count++)
                {
                    // DBNull and empty USMaxRMS cells are skipped.
                    if (LayerData.Rows[count][LayerDataColumns.USMaxRMS.ToString()].ToString() != string.Empty)
                    {
                        Value = Convert.ToDouble(LayerData.Rows[count][LayerDataColumns.USMaxRMS.ToString()]);
                        // The date is cut to whole seconds before becoming the X value.
                        var measureDate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[count][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        double XValue = measureDate.ToOADate();
                        string CurveLegend = string.Empty;
                        CurveLegend = objNodeBL.RetrieveNodeFullPath(Convert.ToInt32(MainCategory.ParentID.ToString()))
                            + "\n" + _ResManager.GetString("String2", BLShared.CurrentUICulture) + "\n" + Value + " " + measurementUnit + "\n" + measureDate.ToString("dd/MMM/yyyy HH:mm:ss");
                        // X and float Y are appended at matching indexes.
                        curve.XData.Add(XValue);
                        curve.YData.Add((float)Value);
                    }
                }

                // Unsynchronized, the key ends in -USMaxRMS, the same as the US max RMS layer for
                // one unit and pane.
                string CurveYAxisKey = measurementUnit + "-" + PaneKey;
                if (!_IsXAxisSynchronized)
                {
                    CurveYAxisKey += "-USMaxRMS";
                }

                curve.YAxisKey = CurveYAxisKey;
                curve.YAxisTitle = _ResManager.GetString("String2", BLShared.CurrentUICulture) + " (" + measurementUnit + ")";

                //Get Graph Settings
                curve.LineColor = Color.FromName(sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSLineColor));
                curve.i_LineType = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSLineStyle);
                curve.i_PointType = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSPointStyle);
                // A non-empty LubeSenseMaxRMSMaxYValue sets MaxY, and non-numeric text throws into
                // the catch.
                string MaxYValue = sysApp.RetrieveStaticTrendingGraphSetting(settings, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseMaxRMSMaxYValue);
                if (MaxYValue != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(MaxYValue);
                }
                // The curve is added before alarm handling.
                _CurveList.Add(curve);

                //To add alarms on graph
                //Added condition for prior alarm
                if (_ShowPriorAlarm && _PriorAlarmCurve == "USMaxRMS")
                {
                    // The prior alarm is drawn when _PriorAlarmCurve is USMaxRMS, and then no
                    // alarm lines are prepared.
                    this.DrawPriorAlarm();
                }
                else
                {
                    // Alarm lines need _ShowMainLayerAlarms plus synchronization, or no overlays
                    // when unsynchronized.
                    if (_IsXAxisSynchronized && _ShowMainLayerAlarms)
                    {
                        this.PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS);
                    }
                    else if (!_IsXAxisSynchronized && _OverlayCategoryList.Count == 0 && _ShowMainLayerAlarms)
                    {
                        this.PrepareAllAlarmsHorizontalLines(_MainCategory, AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS);
                    }
                }

                // Events are prepared for the main category's ParentID only in synchronized mode.
                if (_IsXAxisSynchronized && _ShowMainLayerEvents)
                {
                    PrepareEvents(Convert.ToInt32(_MainCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as SDTException with this method's signature as text.
                throw new SDTException(ex.Message, "StatTrendBusinessLogic", "AddMainLubeSenseMaxRMSLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)");
            }
        }

        #endregion
    }
}
