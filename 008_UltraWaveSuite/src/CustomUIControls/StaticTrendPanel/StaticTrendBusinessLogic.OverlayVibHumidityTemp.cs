/*
 * Builds overlay curves for the static trend chart from rows of measurement data. Each method
 * reads one column of a DataTable and turns every non-empty cell into an X/Y point, using the OLE
 * Automation date as X and a float value as Y. It then sets the curve's Y-axis key, title, colour
 * and optional maximum from the passed settings and appends the curve to the shared _CurveList.
 * Axis keys are built from a unit and the pane key, with a measurement-specific suffix only when
 * _IsXAxisSynchronized is false, so synchronized curves with the same unit and pane share an axis.
 * On a synchronized axis, _ShowOverlayAlarms adds horizontal alarm lines for the measured field
 * (not for grease quantity) and _ShowOverlayEvents adds the parent node's events. Every method
 * rethrows any failure as GARRALIAException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
 using System.Drawing;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;

#region UltraWave namespaces
using UltraWave_Suite.Alarm;
using UltraWave_Suite.SystemConfig;
 


#endregion
using UltraWave_Suite.Base_Classes;


namespace UltraWave_Suite.CustomUIControls.StaticTrendPanel
{
    public partial class StaticTrendBusinessLogic
    {
                
        #region METHODS

        /// <summary>
        /// prepare overlay LubeSense GreaseQty into _curveList (which later will be display in chart panel via CreateOverlayLayers function)
        /// </summary>
        /// <param name="PaneKey">eg: 'Child Category_Sensor Group ID'</param>
        void AddOverlayLubeSenseGreaseQtyLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory,
                                   List<SysConfig> Settings)
        {
            // Turns the grease-quantity column of LayerData into one overlay curve, sets its axis
            // key, title, colour and optional maximum from Settings, appends it to _CurveList and
            // may queue event markers. Any failure is rethrown as GARRALIAException carrying only
            // the message and the method signature.
            try
            {
                //prepare variables
                SysConfigBusinessLogic regBL = new SysConfigBusinessLogic();
                // regSettings refers to the same list as Settings, not a copy; both overlay
                // lookups below read from it.
                List<SysConfig> regSettings = Settings;
                NodeBusinessLogic nodeBL = new NodeBusinessLogic();
                
                // Grease quantity takes its unit from a static sensor-wide call, not from the
                // category's sensor group as the vibration and relative-humidity layers do, so its
                // axis key prefix can differ from theirs in the same pane.
                string greaseMeasureUnit = Sensor.SensorBusinessLogic.GreaseMeasureUnit();
                string yAxisKey;

                // Each row yields at most one point. A row whose GreaseQty cell prints as empty
                // (DBNull.ToString() returns an empty string) is skipped. XData and YData are
                // appended together inside the check, so they stay the same length. An empty table
                // still produces a configured curve with no points.
                foreach (DataRow dr in LayerData.Rows)
                {
                    double doubleFieldValue = StaticTrendNullValue; //default value

                    if (dr[StaticTrendBusinessLogic.LayerDataColumns.GreaseQty.ToString()].ToString() != string.Empty)
                    {
                        doubleFieldValue = Convert.ToDouble(dr[LayerDataColumns.GreaseQty.ToString()]);

                        // Formatting the date and parsing it back drops everything below one
                        // second, e.g. 10:15:30.750 becomes 10:15:30. Both steps use the current
                        // culture, so the month abbreviation written by MMM is read back by that
                        // same culture.
                        DateTime measureDate = Convert.ToDateTime(Convert.ToDateTime(dr[LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        // ToOADate gives the day number since the OLE Automation epoch, with the
                        // time of day as a fraction, e.g. 18:00 adds 0.75. This double is the X
                        // value of the point.
                        Double doubleMeasureDate = measureDate.ToOADate();

                        string categoryInfo = nodeBL.RetrieveNodeFullPath(Convert.ToInt32(OverCategory.ParentID.ToString())) + "\n" + _ResManager.GetString("String5", BLShared.CurrentUICulture) + "\n" + doubleFieldValue.ToString() + " " + greaseMeasureUnit + "\n" +
                                                measureDate.ToString("dd/MMM/yyyy HH:mm:ss");
                        curve.XData.Add(doubleMeasureDate);
                        // The cast to float keeps about seven significant digits, so 1234.56789 is
                        // stored as roughly 1234.568.
                        curve.YData.Add((float)doubleFieldValue);
                    }
                }

                //perpare Y Axis Key
                yAxisKey = greaseMeasureUnit + "-" + PaneKey;

                // On a synchronized X axis the key stays unit-PaneKey, shared by any curve with
                // the same unit in that pane. Otherwise the enum member name is appended, e.g.
                // unit "U" and PaneKey "P" give "U-P-GreaseQty", so this curve gets its own axis.
                if (!_IsXAxisSynchronized)
                {
                    yAxisKey += "-" + StaticTrendBusinessLogic.LayerDataColumns.GreaseQty.ToString();
                }

                curve.YAxisKey = yAxisKey;
                curve.YAxisTitle = _ResManager.GetString("String5", BLShared.CurrentUICulture) + " (" + greaseMeasureUnit + ")"; 
                // Color.FromName does not throw on a name it does not recognise; it returns a
                // colour whose ARGB components are all zero.
                curve.LineColor = Color.FromName(regBL.RetrieveGraphOverlaySetting(regSettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseGreaseQtyAxisLineColor));

                string maxCurveStr = regBL.RetrieveGraphOverlaySetting(regSettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.LubeSenseGreaseQtyMaxYValue);
                // An empty setting leaves MaxY as the curve already had it. A non-empty one must
                // parse as a double in the current culture, or the layer fails through the catch
                // below.
                if (maxCurveStr != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(maxCurveStr);
                }

                // The caller's Curve object itself is stored, after every property is set. Points
                // are appended to whatever XData and YData it already held.
                _CurveList.Add(curve);
                
                // Grease quantity has no alarm-line step. Only events are overlaid, and only when
                // the X axis is synchronized.
                if (_IsXAxisSynchronized && _ShowOverlayEvents)
                {
                    //overlay also the event curve
                    this.PrepareEvents(Convert.ToInt32(OverCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "StaticTrendBusinessLogic", "AddOverlayLubeSenseGreaseQtyLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)");
            }
        }

        /// <summary>
        /// prepare overlay vibration RMS Acceleration into _curveList (which later will be display in chart panel via CreateOverlayLayers function)
        /// </summary>
        /// <param name="PaneKey">eg: 'Child Category_Sensor Group ID'</param>
        void AddOverlayVibAccRMSLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory,
                                   List<SysConfig> Settings)
        {
            // Same flow as the grease-quantity layer, but for the VibAccRMS column. The unit comes
            // from the category's sensor group. Horizontal alarm lines for the RMSAcceleration
            // trigger field are added on a synchronized axis. Any exception, including a failed
            // sensor-group lookup, is rethrown with only its message and this method's signature.
            try
            {
                //prepare variables
                SysConfigBusinessLogic regBL = new SysConfigBusinessLogic();
                List<SysConfig> regSettings = Settings;
                NodeBusinessLogic nodeBL = new NodeBusinessLogic();
                // Used once, to look up the sensor group that supplies the unit text.
                Sensor.SensorBusinessLogic smBL = new Sensor.SensorBusinessLogic();
                string displacementMeasureUnit = string.Empty;

                // Keeps the text before the first '-' of the sensor group's unit string, e.g.
                // "A-B" gives "A"; a string with no dash is used whole. A null CategoryDetail,
                // CategorySensor or SensorGroupUnit throws here, before any row is read.
                displacementMeasureUnit = smBL.RetrieveSensorGroup(Convert.ToInt32(OverCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit.Split(Convert.ToChar("-"))[0];
                string yAxisKey;

                // Rows with an empty VibAccRMS cell add no point. MeasureDate is read only for
                // rows that pass this test, so a bad date in a skipped row causes no failure.
                foreach (DataRow dr in LayerData.Rows)
                {
                    double doubleFieldValue = StaticTrendNullValue; //default value

                    if (dr[StaticTrendBusinessLogic.LayerDataColumns.VibAccRMS.ToString()].ToString() != string.Empty)
                    {
                        doubleFieldValue = Convert.ToDouble(dr[LayerDataColumns.VibAccRMS.ToString()]);

                        DateTime measureDate = Convert.ToDateTime(Convert.ToDateTime(dr[LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        Double doubleMeasureDate = measureDate.ToOADate();
                        string informationTitle = string.Empty;

                        string categoryInfo = nodeBL.RetrieveNodeFullPath(Convert.ToInt32(OverCategory.ParentID.ToString())) + "\n" + _ResManager.GetString("String6", BLShared.CurrentUICulture) + "\n" + doubleFieldValue.ToString() + " " + displacementMeasureUnit + "\n" +
                                                measureDate.ToString("dd/MMM/yyyy HH:mm:ss");
                        curve.XData.Add(doubleMeasureDate);
                        curve.YData.Add((float)doubleFieldValue);
                    }
                }

                //perpare Y Axis Key
                yAxisKey = displacementMeasureUnit + "-" + PaneKey;
                
                // The title is the localized label plus the unit in brackets. Setting it before
                // the key has no effect on the result, since neither step reads the other.
                curve.YAxisTitle = _ResManager.GetString("String6", BLShared.CurrentUICulture) + " (" + displacementMeasureUnit + ")"; 
               

                // The suffix here is a fixed literal, not the column name. With unit "A" and
                // PaneKey "P" the key is "A-P" when synchronized and "A-P-RMSAcceleration"
                // otherwise.
                if (!_IsXAxisSynchronized)
                {
                    yAxisKey += "-RMSAcceleration";
                }

                curve.YAxisKey = yAxisKey;
                // The colour and the maximum both come from the VibAccRMS entries of the overlay
                // settings.
                curve.LineColor = Color.FromName(regBL.RetrieveGraphOverlaySetting(regSettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibAccRMSAxisLineColor));

                string maxCurveStr = regBL.RetrieveGraphOverlaySetting(regSettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibAccRMSMaxYValue);
                if (maxCurveStr != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(maxCurveStr);
                }

                // The curve goes into _CurveList before the alarm and event steps, so it is
                // already stored if either of them throws.
                _CurveList.Add(curve);

                // Alarm lines are requested for this category's RMSAcceleration trigger field.
                // They are skipped whenever _IsXAxisSynchronized is false, whatever
                // _ShowOverlayAlarms holds.
                if (_IsXAxisSynchronized && _ShowOverlayAlarms)
                {
                    //show alarms
                    PrepareAllAlarmsHorizontalLines(OverCategory, UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration);
                }
                // Events are prepared for the parent node of OverCategory. Each overlay method
                // here makes this call, so several layers of one parent request that parent's
                // events once per layer.
                if (_IsXAxisSynchronized && _ShowOverlayEvents)
                {
                    //overlay also the event curve
                    this.PrepareEvents(Convert.ToInt32(OverCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "StaticTrendBusinessLogic", "AddOverlayVibAccRMSLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)");
            }
        }

         /// <summary>
        /// prepare overlay vibration RMS Velocity into _curveList (which later will be display in chart panel via CreateOverlayLayers function)
        /// </summary>
        /// <param name="PaneKey">eg: 'Child Category_Sensor Group ID'</param>
        void AddOverlayVibVeloRMSLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory,
                                   List<SysConfig> Settings)
        {
            // Velocity RMS layer. It matches the acceleration RMS layer except for the VibVeloRMS
            // column, the "-RMSSpeed" suffix, its own colour and maximum settings, and the
            // RMSSpeed alarm field.
            try
            {
                //prepare variables
                SysConfigBusinessLogic regBL = new SysConfigBusinessLogic();
                List<SysConfig> regSettings = Settings;
                NodeBusinessLogic nodeBL = new NodeBusinessLogic();
                
                Sensor.SensorBusinessLogic smBL = new Sensor.SensorBusinessLogic();
                string displacementMeasureUnit = string.Empty;

                // The unit comes from the same sensor group as the other vibration layers. With a
                // synchronized axis, the RMS velocity, RMS acceleration, peak and crest-factor
                // curves of one category and pane all get the key unit-PaneKey and share one Y
                // axis.
                displacementMeasureUnit = smBL.RetrieveSensorGroup(Convert.ToInt32(OverCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit.Split(Convert.ToChar("-"))[0];
                string yAxisKey;

                foreach (DataRow dr in LayerData.Rows)
                {
                    double doubleFieldValue = StaticTrendNullValue; //default value

                    // Empty VibVeloRMS cells are skipped, so gaps in the data become missing
                    // points rather than zeros.
                    if (dr[StaticTrendBusinessLogic.LayerDataColumns.VibVeloRMS.ToString()].ToString() != string.Empty)
                    {
                        doubleFieldValue = Convert.ToDouble(dr[LayerDataColumns.VibVeloRMS.ToString()]);

                        // The date is trimmed to whole seconds, the same way as in the other
                        // layers, so X values line up across overlays.
                        DateTime measureDate = Convert.ToDateTime(Convert.ToDateTime(dr[LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        Double doubleMeasureDate = measureDate.ToOADate();
                        string informationTitle = string.Empty;
                        string categoryInfo = nodeBL.RetrieveNodeFullPath(Convert.ToInt32(OverCategory.ParentID.ToString())) + "\n" + _ResManager.GetString("String7", BLShared.CurrentUICulture) + "\n" + doubleFieldValue.ToString() + " " + displacementMeasureUnit + "\n" +
                                                measureDate.ToString("dd/MMM/yyyy HH:mm:ss");
                        curve.XData.Add(doubleMeasureDate);
                        // The Y value is stored as float, while the X value keeps full double
                        // precision.
                        curve.YData.Add((float)doubleFieldValue);
                    }
                }

                //perpare Y Axis Key
                yAxisKey = displacementMeasureUnit + "-" + PaneKey;

                // e.g. unit "A" and PaneKey "P" give "A-P-RMSSpeed" when the X axis is not
                // synchronized.
                if (!_IsXAxisSynchronized)
                {
                    yAxisKey += "-RMSSpeed";
                }

                curve.YAxisKey = yAxisKey;

                //display back the original RMS speed Y Axis Title
                curve.YAxisTitle = _ResManager.GetString("String7", BLShared.CurrentUICulture) + " (" + displacementMeasureUnit + ")";

                // The colour is read from the VibVeloRMS settings entry; an unknown name yields
                // the all-zero ARGB colour.
                curve.LineColor = Color.FromName(regBL.RetrieveGraphOverlaySetting(regSettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibVeloRMSAxisLineColor));

                // e.g. a stored "50" sets MaxY to 50.0; an empty string leaves MaxY untouched.
                string maxCurveStr = regBL.RetrieveGraphOverlaySetting(regSettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibVeloRMSMaxYValue);
                if (maxCurveStr != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(maxCurveStr);
                }

                _CurveList.Add(curve);

                // Alarm lines use the RMSSpeed trigger field of this category.
                if (_IsXAxisSynchronized && _ShowOverlayAlarms)
                {
                    //show alarms
                    PrepareAllAlarmsHorizontalLines(OverCategory, UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed);
                }
                if (_IsXAxisSynchronized && _ShowOverlayEvents)
                {
                    //overlay also the event curve
                    this.PrepareEvents(Convert.ToInt32(OverCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "StaticTrendBusinessLogic", "AddOverlayVibVeloRMSLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)");
            }
        }

        /// <summary>
        /// prepare overlay vibration Peak Acceleration into _curveList (which later will be display in chart panel via CreateOverlayLayers function)
        /// </summary>
        /// <param name="PaneKey">eg: 'Child Category_Sensor Group ID'</param>
        private void AddOverlayVibAccPeakLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory,
                                   List<SysConfig> Settings)
        {
            // Peak acceleration layer. It reads VibAccPeak, appends "-PeakAcceleration" to an
            // unsynchronized key and adds PeakAcceleration alarm lines. Its colour and maximum
            // come from the VibPeak settings entries.
            try
            {
                //prepare variables
                SysConfigBusinessLogic regBL = new SysConfigBusinessLogic();
                List<SysConfig> regSettings = Settings;
                NodeBusinessLogic nodeBL = new NodeBusinessLogic();
                
                 Sensor.SensorBusinessLogic smBL = new Sensor.SensorBusinessLogic();

                 string displacementMeasureUnit = string.Empty;

                 // Same sensor-group unit as the other vibration layers; only the part before the
                 // first '-' is used.
                 displacementMeasureUnit = smBL.RetrieveSensorGroup(Convert.ToInt32(OverCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit.Split(Convert.ToChar("-"))[0];
                string yAxisKey;

                foreach (DataRow dr in LayerData.Rows)
                {
                    double doubleFieldValue = StaticTrendNullValue; //default value

                    // Rows with an empty VibAccPeak cell produce no point.
                    if (dr[StaticTrendBusinessLogic.LayerDataColumns.VibAccPeak.ToString()].ToString() != string.Empty)
                    {
                        doubleFieldValue = Convert.ToDouble(dr[LayerDataColumns.VibAccPeak.ToString()]);

                        DateTime measureDate = Convert.ToDateTime(Convert.ToDateTime(dr[LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        Double doubleMeasureDate = measureDate.ToOADate();
                        string informationTitle = string.Empty;
                        string categoryInfo = nodeBL.RetrieveNodeFullPath(Convert.ToInt32(OverCategory.ParentID.ToString())) + "\n" + _ResManager.GetString("String8", BLShared.CurrentUICulture) + "\n" + doubleFieldValue.ToString() + " " + displacementMeasureUnit + "\n" +
                                                measureDate.ToString("dd/MMM/yyyy HH:mm:ss");
                        curve.XData.Add(doubleMeasureDate);
                        curve.YData.Add((float)doubleFieldValue);
                    }
                }

                //perpare Y Axis Key
                yAxisKey = displacementMeasureUnit + "-" + PaneKey;

                if (!_IsXAxisSynchronized)
                {
                    // e.g. "A-P" becomes "A-P-PeakAcceleration", giving the peak curve an axis
                    // apart from the RMS curves.
                    yAxisKey += "-PeakAcceleration";
                }

                curve.YAxisKey = yAxisKey;
                curve.YAxisTitle = _ResManager.GetString("String8", BLShared.CurrentUICulture) + " (" + displacementMeasureUnit + ")"; 
                // The settings keys here are VibPeakAxisLineColor and VibPeakMaxYValue, not named
                // after the VibAccPeak column.
                curve.LineColor = Color.FromName(regBL.RetrieveGraphOverlaySetting(regSettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibPeakAxisLineColor));

                string maxCurveStr = regBL.RetrieveGraphOverlaySetting(regSettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibPeakMaxYValue);
                if (maxCurveStr != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(maxCurveStr);
                }

                _CurveList.Add(curve);

                // Alarm lines use the PeakAcceleration trigger field.
                if (_IsXAxisSynchronized && _ShowOverlayAlarms)
                {
                    //show alarms
                    PrepareAllAlarmsHorizontalLines(OverCategory, UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration);
                }
                if (_IsXAxisSynchronized && _ShowOverlayEvents)
                {
                    //overlay also the event curve
                    this.PrepareEvents(Convert.ToInt32(OverCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "StaticTrendBusinessLogic", "private void AddOverlayVibAccPeakLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)");
            }
        }

        /// <summary>
        /// prepare overlay vibration Crest Factor into _curveList (which later will be display in chart panel via CreateOverlayLayers function)
        /// </summary>
        /// <param name="PaneKey">eg: 'Child Category_Sensor Group ID'</param>
        private void AddOverlayVibAccCrestLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory,
                                   List<SysConfig> Settings)
        {
            // Crest factor layer. It reads VibAccCrestFactor, appends "-CrestFactorAcceleration"
            // to an unsynchronized key and adds CrestFactorAcceleration alarm lines. Unlike the
            // other layers, its axis title carries no unit.
            try
            {
                //prepare variables
                SysConfigBusinessLogic regBL = new SysConfigBusinessLogic();
                List<SysConfig> regSettings = Settings;
                NodeBusinessLogic nodeBL = new NodeBusinessLogic();
                
                Sensor.SensorBusinessLogic smBL = new Sensor.SensorBusinessLogic();
                string displacementMeasureUnit = string.Empty;
                
                // The unit is still fetched, because the axis key below is prefixed with it. On a
                // synchronized axis this puts the crest factor on the same Y axis as the other
                // vibration curves of the pane.
                displacementMeasureUnit = smBL.RetrieveSensorGroup(Convert.ToInt32(OverCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit.Split(Convert.ToChar("-"))[0];
                string yAxisKey;

                foreach (DataRow dr in LayerData.Rows)
                {
                    double doubleFieldValue = StaticTrendNullValue; //default value

                    // An empty crest-factor cell adds no point for that row.
                    if (dr[StaticTrendBusinessLogic.LayerDataColumns.VibAccCrestFactor.ToString()].ToString() != string.Empty)
                    {
                        doubleFieldValue = Convert.ToDouble(dr[LayerDataColumns.VibAccCrestFactor.ToString()]);

                        DateTime measureDate = Convert.ToDateTime(Convert.ToDateTime(dr[LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        Double doubleMeasureDate = measureDate.ToOADate();
                        string categoryInfo = nodeBL.RetrieveNodeFullPath(Convert.ToInt32(OverCategory.ParentID.ToString())) + "\n" + _ResManager.GetString("String9", BLShared.CurrentUICulture) + "\n" + doubleFieldValue.ToString() + " " + displacementMeasureUnit + "\n" +
                                                measureDate.ToString("dd/MMM/yyyy HH:mm:ss");
                        curve.XData.Add(doubleMeasureDate);
                        curve.YData.Add((float)doubleFieldValue);
                    }
                }

                //perpare Y Axis Key
                yAxisKey = displacementMeasureUnit + "-" + PaneKey;

                if (!_IsXAxisSynchronized)
                {
                    // e.g. "A-P" becomes "A-P-CrestFactorAcceleration".
                    yAxisKey += "-CrestFactorAcceleration";
                }

                curve.YAxisKey = yAxisKey;
                // The title is only the localized label, with no bracketed unit; the unit appears
                // only in the axis key.
                curve.YAxisTitle = _ResManager.GetString("String9", BLShared.CurrentUICulture);
                curve.LineColor = Color.FromName(regBL.RetrieveGraphOverlaySetting(regSettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibCrestFacAxisLineColor));

                string maxCurveStr = regBL.RetrieveGraphOverlaySetting(regSettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.VibCrestFacMaxYValue);
                if (maxCurveStr != string.Empty)
                {
                    // The maximum comes from VibCrestFacMaxYValue; it is applied only when that
                    // setting is non-empty.
                    curve.MaxY = Convert.ToDouble(maxCurveStr);
                }

                _CurveList.Add(curve);

                // Alarm lines use the CrestFactorAcceleration trigger field.
                if (_IsXAxisSynchronized && _ShowOverlayAlarms)
                {
                    //show alarms
                    PrepareAllAlarmsHorizontalLines(OverCategory, UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration);
                }
                if (_IsXAxisSynchronized && _ShowOverlayEvents)
                {
                    //overlay also the event curve
                    this.PrepareEvents(Convert.ToInt32(OverCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "StaticTrendBusinessLogic", "AddOverlayVibAccCrestLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)");
            }
        }

        /// <summary>
        /// prepare overlay HumidityDryTemp into _curveList (which later will be display in chart panel via CreateOverlayLayers function)
        /// </summary>
        /// <param name="PaneKey">eg: 'Child Category_Sensor Group ID'</param>
        void AddOverlayHumidityDryTempLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory,
                                   List<SysConfig> Settings)
        {
            // Dry temperature layer. It reads HumidityDryTemp, takes its unit from the static
            // temperature unit, appends "-Dry" to an unsynchronized key and adds Dry alarm lines.
            try
            {
                //prepare variables
                SysConfigBusinessLogic regBL = new SysConfigBusinessLogic();
                List<SysConfig> regSettings = Settings;
                NodeBusinessLogic nodeBL = new NodeBusinessLogic();
                Sensor.SensorBusinessLogic smBL = new Sensor.SensorBusinessLogic();

                string temperatureMeasureUnit = string.Empty;
                // This is the same static unit that AddOverlayTemperatureLayer uses. With a
                // synchronized axis, a dry-temperature curve and a temperature curve in the same
                // pane both get unit-PaneKey and share one axis; unsynchronized, their keys differ
                // by "-Dry" and "-Temperature".
                temperatureMeasureUnit = UltraWave_Suite.Sensor.SensorBusinessLogic.TemperatureMeasureUnit();

                string yAxisKey;

                foreach (DataRow dr in LayerData.Rows)
                {
                    double doubleFieldValue = StaticTrendNullValue; //default value

                    // Rows with an empty HumidityDryTemp cell are skipped.
                    if (dr[StaticTrendBusinessLogic.LayerDataColumns.HumidityDryTemp.ToString()].ToString() != string.Empty)
                    {
                        doubleFieldValue = Convert.ToDouble(dr[LayerDataColumns.HumidityDryTemp.ToString()]);

                        DateTime measureDate = Convert.ToDateTime(Convert.ToDateTime(dr[LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        Double doubleMeasureDate = measureDate.ToOADate();
                        string informationTitle = string.Empty;
                        string categoryInfo = nodeBL.RetrieveNodeFullPath(Convert.ToInt32(OverCategory.ParentID.ToString())) + "\n" + _ResManager.GetString("String10", BLShared.CurrentUICulture) + "\n" + doubleFieldValue.ToString() + " " + temperatureMeasureUnit + "\n" +
                                                measureDate.ToString("dd/MMM/yyyy HH:mm:ss");
                        curve.XData.Add(doubleMeasureDate);
                        curve.YData.Add((float)doubleFieldValue);
                    }
                }

                //perpare Y Axis Key
                yAxisKey = temperatureMeasureUnit + "-" + PaneKey;
                // The title is the localized label plus the temperature unit in brackets.
                curve.YAxisTitle = _ResManager.GetString("String10", BLShared.CurrentUICulture) + " (" + temperatureMeasureUnit + ")";
                if (!_IsXAxisSynchronized)
                {
                    // e.g. unit "T" and PaneKey "P" give "T-P-Dry".
                    yAxisKey += "-Dry";
                }

                curve.YAxisKey = yAxisKey;
                // The colour and maximum come from the HumidityDryTempValue settings entries.
                curve.LineColor = Color.FromName(regBL.RetrieveGraphOverlaySetting(regSettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityDryTempValueAxisLineColor));

                string maxCurveStr = regBL.RetrieveGraphOverlaySetting(regSettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityDryTempValueMaxYValue);
                if (maxCurveStr != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(maxCurveStr);
                }

                _CurveList.Add(curve);
                // Alarm lines use the Dry trigger field of this category.
                if (_IsXAxisSynchronized && _ShowOverlayAlarms)
                {
                    //show alarms
                    PrepareAllAlarmsHorizontalLines(OverCategory, UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.Dry);
                }
                // As in the other layers, events are overlaid only on a synchronized X axis.
                if (_IsXAxisSynchronized && _ShowOverlayEvents)
                {
                    //overlay also the event curve
                    this.PrepareEvents(Convert.ToInt32(OverCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "StaticTrendBusinessLogic", "AddOverlayHumidityDryTempLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)");
            }
        }

        /// <summary>
        /// prepare overlay HumidityRel into _curveList (which later will be display in chart panel via CreateOverlayLayers function)
        /// </summary>
        /// <param name="PaneKey">eg: 'Child Category_Sensor Group ID'</param>
        void AddOverlayHumidityRelLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory,
                                   List<SysConfig> Settings)
        {
            // Relative humidity layer. It reads HumidityRel with the unit from the category's
            // sensor group, appends "-RelativeHumidity" to an unsynchronized key and adds
            // RelativeHumidity alarm lines.
            try
            {
                //prepare variables
                SysConfigBusinessLogic regBL = new SysConfigBusinessLogic();
                List<SysConfig> regSettings = Settings;
                NodeBusinessLogic nodeBL = new NodeBusinessLogic();
                
                Sensor.SensorBusinessLogic smBL = new Sensor.SensorBusinessLogic();
                string displacementMeasureUnit = string.Empty;
                
                // The part of the sensor group unit before the first '-'. On a synchronized axis
                // this curve shares an axis with any other curve whose unit prefix and PaneKey
                // match.
                displacementMeasureUnit = smBL.RetrieveSensorGroup(Convert.ToInt32(OverCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit.Split(Convert.ToChar("-"))[0];
                string yAxisKey;

                foreach (DataRow dr in LayerData.Rows)
                {
                    double doubleFieldValue = StaticTrendNullValue; //default value

                    // An empty HumidityRel cell adds no point.
                    if (dr[StaticTrendBusinessLogic.LayerDataColumns.HumidityRel.ToString()].ToString() != string.Empty)
                    {
                        doubleFieldValue = Convert.ToDouble(dr[LayerDataColumns.HumidityRel.ToString()]);

                        DateTime measureDate = Convert.ToDateTime(Convert.ToDateTime(dr[LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        Double doubleMeasureDate = measureDate.ToOADate();
                        string informationTitle = string.Empty;
                        string categoryInfo = nodeBL.RetrieveNodeFullPath(Convert.ToInt32(OverCategory.ParentID.ToString())) + "\n" +  _ResManager.GetString("String11", BLShared.CurrentUICulture) + "\n" + doubleFieldValue.ToString() + " " + displacementMeasureUnit + "\n" +
                                                measureDate.ToString("dd/MMM/yyyy HH:mm:ss");
                        curve.XData.Add(doubleMeasureDate);
                        curve.YData.Add((float)doubleFieldValue);
                    }
                }

                //perpare Y Axis Key
                yAxisKey = displacementMeasureUnit + "-" + PaneKey;
                // The title is the localized label followed by the sensor-group unit in brackets.
                curve.YAxisTitle = _ResManager.GetString("String11", BLShared.CurrentUICulture) + " (" + displacementMeasureUnit + ")"; 

                if (!_IsXAxisSynchronized)
                {
                    // e.g. "A-P" becomes "A-P-RelativeHumidity".
                    yAxisKey +=  "-RelativeHumidity";
                }

                curve.YAxisKey = yAxisKey;
                curve.LineColor = Color.FromName(regBL.RetrieveGraphOverlaySetting(regSettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityRelValueAxisLineColor));

                string maxCurveStr = regBL.RetrieveGraphOverlaySetting(regSettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.HumidityRelValueMaxYValue);
                if (maxCurveStr != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(maxCurveStr);
                }

                _CurveList.Add(curve);
                // Alarm lines use the RelativeHumidity trigger field.
                if (_IsXAxisSynchronized && _ShowOverlayAlarms)
                {
                    //show alarms
                    PrepareAllAlarmsHorizontalLines(OverCategory, UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.RelativeHumidity);
                }
                if (_IsXAxisSynchronized && _ShowOverlayEvents)
                {
                    //overlay also the event curve
                    this.PrepareEvents(Convert.ToInt32(OverCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "StaticTrendBusinessLogic", "AddOverlayHumidityRelLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)");
            }
        }

        /// <summary>
        /// prepare overlay TemperatureLayer into _curveList (which later will be display in chart panel via CreateOverlayLayers function)
        /// </summary>
        /// <param name="PaneKey">eg: 'Child Category_Sensor Group ID'</param>
        void AddOverlayTemperatureLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory,
                                   List<SysConfig> Settings)
        {
            // Temperature layer. It reads TemperatureValue with the static temperature unit,
            // appends "-Temperature" to an unsynchronized key and adds Temperature alarm lines.
            try
            {
                //prepare variables
                SysConfigBusinessLogic regBL = new SysConfigBusinessLogic();
                List<SysConfig> regSettings = Settings;
                NodeBusinessLogic nodeBL = new NodeBusinessLogic();
                Sensor.SensorBusinessLogic smBL = new Sensor.SensorBusinessLogic();
                
                string temperatureMeasureUnit = string.Empty;
                // This unit does not depend on OverCategory, so every temperature and
                // dry-temperature curve gets the same key prefix.
                temperatureMeasureUnit = UltraWave_Suite.Sensor.SensorBusinessLogic.TemperatureMeasureUnit();
                
                string yAxisKey;

                foreach (DataRow dr in LayerData.Rows)
                {
                    double doubleFieldValue = StaticTrendNullValue; //default value

                    // Rows with an empty TemperatureValue cell produce no point.
                    if (dr[StaticTrendBusinessLogic.LayerDataColumns.TemperatureValue.ToString()].ToString() != string.Empty)
                    {
                        doubleFieldValue = Convert.ToDouble(dr[LayerDataColumns.TemperatureValue.ToString()]);

                        DateTime measureDate = Convert.ToDateTime(Convert.ToDateTime(dr[LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        // The X value is the OLE Automation date of the measurement, trimmed to
                        // whole seconds.
                        Double doubleMeasureDate = measureDate.ToOADate();
                        string informationTitle = string.Empty;
                        string categoryInfo = nodeBL.RetrieveNodeFullPath(Convert.ToInt32(OverCategory.ParentID.ToString())) + "\n" + _ResManager.GetString("String12", BLShared.CurrentUICulture) + "\n" + doubleFieldValue.ToString() + " " + temperatureMeasureUnit + "\n" +
                                                measureDate.ToString("dd/MMM/yyyy HH:mm:ss");
                        curve.XData.Add(doubleMeasureDate);
                        curve.YData.Add((float)doubleFieldValue);
                    }
                }

                //perpare Y Axis Key
                yAxisKey = temperatureMeasureUnit + "-" + PaneKey;
                    // The title is the localized label plus the temperature unit in brackets.
                    curve.YAxisTitle = _ResManager.GetString("String12", BLShared.CurrentUICulture) + " (" + temperatureMeasureUnit + ")"; 

                    // e.g. unit "T" and PaneKey "P" give "T-P" when synchronized and
                    // "T-P-Temperature" otherwise.
                    if (!_IsXAxisSynchronized)
                {
                    yAxisKey +="-Temperature";
                }

                curve.YAxisKey = yAxisKey;
                // The colour is read from the TempValueAxisLineColor setting.
                curve.LineColor = Color.FromName(regBL.RetrieveGraphOverlaySetting(regSettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.TempValueAxisLineColor));

                // The maximum is read from TempValueMaxYValue; an empty value leaves MaxY
                // unchanged.
                string maxCurveStr = regBL.RetrieveGraphOverlaySetting(regSettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.TempValueMaxYValue);
                if (maxCurveStr != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(maxCurveStr);
                }

                // The configured curve is appended last among its settings, after its colour and
                // maximum are set.
                _CurveList.Add(curve);

                // Alarm lines use the Temperature trigger field.
                if (_IsXAxisSynchronized && _ShowOverlayAlarms)
                {
                    //show alarms
                    PrepareAllAlarmsHorizontalLines(OverCategory, UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.Temperature);
                }
                // The parent node's events are prepared only when both _IsXAxisSynchronized and
                // _ShowOverlayEvents are true.
                if (_IsXAxisSynchronized && _ShowOverlayEvents)
                {
                    //overlay also the event curve
                    this.PrepareEvents(Convert.ToInt32(OverCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "StaticTrendBusinessLogic", "AddOverlayTemperatureLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)");
            }
        }

        #endregion METHODS
    }
}
