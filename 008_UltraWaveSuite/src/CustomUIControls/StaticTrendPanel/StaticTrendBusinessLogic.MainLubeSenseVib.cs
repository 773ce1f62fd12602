/*
 * Turns rows of stored LubeSense and vibration readings into curves for the static trend chart's
 * main layer. It has seven builders, one per measurement column. Each one walks the DataTable,
 * turns each non-empty reading into an (OLE date, float value) point on the given Curve, and
 * derives the Y-axis key and title from the measurement unit and pane key. It then applies colour,
 * line, point and max-Y settings from the passed SysConfig list and appends the curve to the
 * shared _CurveList. Afterwards it may add prior-alarm or alarm-threshold lines and event markers,
 * depending on the instance's axis-sync, overlay and visibility flags. Any failure inside a
 * builder is rethrown as an SDTException that carries the builder's signature.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.SystemConfig;
using System.Text;
using UltraWave_Suite.Sensor;

using UltraWave_Suite.Device;

using UltraWave_Suite.Node;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Event;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Location;
using Npgsql;

#endregion

namespace UltraWave_Suite.CustomUIControls.StaticTrendPanel
{
    public partial class StaticTrendBusinessLogic
    {
        #region Private methods

        /// <summary>
        /// Plots LubeSense Peak graph
        /// </summary>
        /// <param name="curve">Single curve expressing the LubeSense Peak graph</param>
        /// <param name="PaneKey">Pane key</param>
        /// <param name="LayerData">The data table containing retrieved data</param>/// 
        /// <exception cref="SDTException"></exception>
        private void AddMainLubeSensePeakLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)
        {
            // Everything sits in one try block, so a failure at any step aborts the whole layer
            // and reaches the caller as an SDTException. Such failures include a failed group
            // lookup, a cell that won't convert, or a bad MaxY setting. When that happens, any
            // points already added to the curve remain on it, but the curve is not added to
            // _CurveList.
            try
            {
                SysConfigBusinessLogic SysConfigBLO = new SysConfigBusinessLogic();
                List<SysConfig> SettingList = Settings;
                NodeBusinessLogic NodeBLO = new NodeBusinessLogic();
                SensorBusinessLogic SensorBLO = new SensorBusinessLogic();

                string unit = string.Empty;
                // The unit comes from the sensor group of the main category's sensor. It feeds
                // both the axis key and the axis title, so curves whose groups share a unit can
                // produce the same axis key.
                SensorGroup Group = SensorBLO.RetrieveSensorGroup(Convert.ToInt32(this.MainCategory.CategoryDetail.CategorySensor.SensorGroupID));
                unit = Group.SensorGroupUnit;

                // Rows are read in table order and points are appended in that same order. The
                // curve's X sequence is therefore only as ordered as the rows supplied by the
                // caller.
                for (int i = 0; i < LayerData.Rows.Count; i++)
                {
                    // The sentinel is the starting value only; in the shown code it is replaced
                    // before use or the row is skipped.
                    Double USPeak = StaticTrendBusinessLogic.StaticTrendNullValue;
                    // A DBNull cell converts to an empty string, so rows with no peak reading are
                    // skipped entirely instead of being plotted as zero or as the sentinel.
                    if (LayerData.Rows[i][LayerDataColumns.USPeak.ToString()].ToString() != string.Empty)
                    {
                        USPeak = Convert.ToDouble(LayerData.Rows[i][LayerDataColumns.USPeak.ToString()]);
                        // Formatting to "dd/MMM/yyyy HH:mm:ss" and parsing back drops everything
                        // below whole seconds. For example, a timestamp of 10:15:30.750 becomes
                        // 10:15:30.000 before it is plotted.
                        DateTime MeasureDate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[i][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        // ToOADate gives days as a double, with the time as the fraction. A
                        // reading at 06:00 adds 0.25 to its day number and one at 18:00 adds 0.75,
                        // so the X axis is a continuous date scale.
                        double xData = MeasureDate.ToOADate();

                        string ayOverLabel = string.Empty;
                        // The text is built per row and has four newline-separated parts: node
                        // full path, localized measurement name, value with unit, and the
                        // whole-second timestamp.
                        string Label = NodeBLO.RetrieveNodeFullPath(Convert.ToInt32(this.MainCategory.ParentID.ToString())) + "\n"
                                       + _ResManager.GetString("String3", BLShared.CurrentUICulture) + "\n"
                                       + USPeak + " " + unit + "\n" + MeasureDate.ToString("dd/MMM/yyyy HH:mm:ss");


                        // X and Y are appended together so both lists always have the same length,
                        // and index n of XData pairs with index n of YData.
                        curve.XData.Add(xData);
                        // The value is narrowed to float for the curve. For example, 12.3456789012
                        // is stored as about 12.34568.
                        curve.YData.Add((float)USPeak);
                    }
                }
                // For example, with unit "u" and PaneKey "P1", the key is "u-P1" when the X axis
                // is synchronized and "u-P1-USPeak" when it isn't. Unsynchronized curves therefore
                // get a key per measurement, while synchronized ones share a key with any curve of
                // the same unit and pane.
                string YAxisKey = unit + "-" + PaneKey;
                if (!this._IsXAxisSynchronized)
                {
                    YAxisKey = YAxisKey + "-" + "USPeak";
                }
                curve.YAxisKey = YAxisKey;
                // The title is the localized measurement name followed by the unit in parentheses,
                // e.g. "<name> (u)".
                curve.YAxisTitle = _ResManager.GetString("String3", BLShared.CurrentUICulture) + " (" + unit + ")";
                // Color.FromName resolves the stored colour name. A name that is not a known
                // colour yields a colour whose ARGB value is zero.
                curve.LineColor = Color.FromName(SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakLineColor));
                // Line type and point type are passed through as the raw setting strings; how they
                // are interpreted is left to the Curve.
                curve.i_LineType = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakLineStyle);
                curve.i_PointType = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakPointStyle);

                // An empty setting leaves the curve's MaxY unchanged. A non-empty setting is
                // parsed with the current culture, so a value that isn't numeric throws and aborts
                // the layer.
                string MAXY = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseRealPeakMaxYValue);
                if (MAXY != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(MAXY);
                }
                // The curve is added only after points, axis and style are all set, so anything
                // reading _CurveList sees a fully configured curve.
                this._CurveList.Add(curve);

                // At most one alarm branch runs. A prior-alarm request tagged "USPeak" wins;
                // otherwise threshold lines are drawn when alarms are shown and either the X axis
                // is synchronized or there are no overlay categories.
                if (this._ShowPriorAlarm && this._PriorAlarmCurve == "USPeak")
                {
                    DrawPriorAlarm();
                }
                else if (this._IsXAxisSynchronized && this._ShowMainLayerAlarms)
                {
                    // With a synchronized X axis, threshold lines for the USPeak trigger field are
                    // prepared regardless of how many overlays exist.
                    PrepareAllAlarmsHorizontalLines(this._MainCategory, AlarmBusinessLogic.FieldsOnTrigger.USPeak);
                }
                else if (!this._IsXAxisSynchronized && this._OverlayCategoryList.Count == 0 && this._ShowMainLayerAlarms)
                {
                    // When unsynchronized, threshold lines are added only if the main category is
                    // the sole category, so they are not drawn on a chart that also carries
                    // overlay curves.
                    PrepareAllAlarmsHorizontalLines(this._MainCategory, AlarmBusinessLogic.FieldsOnTrigger.USPeak);
                }

                // Event markers follow a separate flag from alarms and are prepared only when the
                // X axis is synchronized. They use the main category's parent ID as the node.
                if (this._IsXAxisSynchronized && this._ShowMainLayerEvents)
                {
                    PrepareEvents(Convert.ToInt32(this._MainCategory.ParentID));
                }

            }
            catch (Exception ex)
            {
                // Only the original message goes into the SDTException, together with the class
                // name and this method's signature text.
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddMainLubeSensePeakLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)");
            }
        }

        /// <summary>
        /// Plots LubeSense Crest Factor graph
        /// </summary>
        /// <param name="curve">Single curve expressing the LubeSense Crest Factor graph</param>
        /// <param name="PaneKey">Pane key</param>
        /// <param name="LayerData">The data table containing retrieved data</param>/// 
        /// <exception cref="SDTException"></exception>
        private void AddMainLubeSenseCrestLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)
        {
            // This follows the same pipeline as the peak layer, but reads the ultrasonic
            // crest-factor column and uses the crest-factor style settings.
            try
            {
                SysConfigBusinessLogic SysConfigBLO = new SysConfigBusinessLogic();
                List<SysConfig> SettingList = Settings;
                NodeBusinessLogic NodeBLO = new NodeBusinessLogic();
                SensorBusinessLogic SensorBLO = new SensorBusinessLogic();

                string unit = string.Empty;
                // The unit still comes from the sensor group. Here it is used for the axis key and
                // the point text, but not for the axis title.
                SensorGroup Group = SensorBLO.RetrieveSensorGroup(Convert.ToInt32(this.MainCategory.CategoryDetail.CategorySensor.SensorGroupID));
                unit = Group.SensorGroupUnit;

                for (int i = 0; i < LayerData.Rows.Count; i++)
                {
                    Double USCrestFactor = StaticTrendBusinessLogic.StaticTrendNullValue;
                    // Rows with an empty crest-factor cell are skipped, so a row can contribute a
                    // peak point but no crest point, or the reverse.
                    if (LayerData.Rows[i][LayerDataColumns.USCrestFactor.ToString()].ToString() != string.Empty)
                    {
                        USCrestFactor = Convert.ToDouble(LayerData.Rows[i][LayerDataColumns.USCrestFactor.ToString()]);
                        // As in the peak layer, the reparse truncates the timestamp to whole
                        // seconds before it becomes an OLE date.
                        DateTime MeasureDate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[i][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        double xData = MeasureDate.ToOADate();

                        // The point text uses the localized crest-factor name and appends the
                        // sensor-group unit after the value.
                        string Label = NodeBLO.RetrieveNodeFullPath(Convert.ToInt32(this.MainCategory.ParentID.ToString())) + "\n"
                                       + _ResManager.GetString("String4", BLShared.CurrentUICulture) + "\n"
                                       + USCrestFactor + " " + unit + "\n" + MeasureDate.ToString("dd/MMM/yyyy HH:mm:ss");


                        // Paired appends keep XData and YData aligned index for index.
                        curve.XData.Add(xData);
                        curve.YData.Add((float)USCrestFactor);
                    }
                }
                // For example, with unit "u" and PaneKey "P1", the key becomes
                // "u-P1-USCrestFactor" when unsynchronized. When synchronized it is "u-P1", the
                // same as the peak curve of the same unit and pane.
                string YAxisKey = unit + "-" + PaneKey;
                if (!this._IsXAxisSynchronized)
                {
                    YAxisKey = YAxisKey + "-" + "USCrestFactor";
                }
                curve.YAxisKey = YAxisKey;
                // The title is only the localized crest-factor name, with no unit in parentheses.
                curve.YAxisTitle = _ResManager.GetString("String4", BLShared.CurrentUICulture);
                curve.LineColor = Color.FromName(SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactLineColor));
                curve.i_LineType = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactLineStyle);
                curve.i_PointType = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFactPointStyle);

                // The max-Y setting is read from its own crest-factor entry, separate from the
                // peak layer's.
                string MAXY = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseCrestFacMaxYValue);
                if (MAXY != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(MAXY);
                }
                this._CurveList.Add(curve);

                // The prior-alarm tag compared here is "USCrest", which differs from the
                // "USCrestFactor" suffix used in the axis key.
                if (this._ShowPriorAlarm && this._PriorAlarmCurve == "USCrest")
                {
                    DrawPriorAlarm();
                }
                else if (this._IsXAxisSynchronized && this._ShowMainLayerAlarms)
                {
                    // Threshold lines are drawn for the USCrestFactor trigger field of the main
                    // category.
                    PrepareAllAlarmsHorizontalLines(this._MainCategory, AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor);
                }
                else if (!this._IsXAxisSynchronized && this._OverlayCategoryList.Count == 0 && this._ShowMainLayerAlarms)
                {
                    // When unsynchronized, crest threshold lines appear only when no overlay
                    // categories are present.
                    PrepareAllAlarmsHorizontalLines(this._MainCategory, AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor);
                }

                if (this._IsXAxisSynchronized && this._ShowMainLayerEvents)
                {
                    // Event markers are prepared under the same synchronized-and-shown condition
                    // as in the other layers.
                    PrepareEvents(Convert.ToInt32(this._MainCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                // The message is wrapped with this method's signature so the failing layer can be
                // identified.
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddMainLubeSenseCrestLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)");
            }
        }
        
        /// <summary>
        /// Plots LubeSense Grease Quantity graph
        /// </summary>
        /// <param name="curve">Single curve expressing the LubeSense Grease Quantity graph</param>
        /// <param name="PaneKey">Pane key</param>
        /// <param name="LayerData">The data table containing retrieved data</param>/// 
        /// <exception cref="SDTException"></exception>
        private void AddMainLubeSenseGreaseQtyLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)
        {
            // Grease quantity follows the same point and style pipeline but handles no alarms;
            // only events may be added afterwards.
            try
            {
                SysConfigBusinessLogic SysConfigBLO = new SysConfigBusinessLogic();
                List<SysConfig> SettingList = Settings;
                NodeBusinessLogic NodeBLO = new NodeBusinessLogic();

                // The unit comes from the static grease unit instead of the sensor group, so no
                // sensor lookup is done for this layer.
                string unit = SensorBusinessLogic.GreaseMeasureUnit();

                for (int i = 0; i < LayerData.Rows.Count; i++)
                {
                    Double GreaseQty = StaticTrendBusinessLogic.StaticTrendNullValue;
                    if (LayerData.Rows[i][LayerDataColumns.GreaseQty.ToString()].ToString() != string.Empty)
                    {
                        GreaseQty = Convert.ToDouble(LayerData.Rows[i][LayerDataColumns.GreaseQty.ToString()]);
                        // Only positive quantities are plotted. A row with 0, or with a negative
                        // value, contributes no point, so the curve shows only readings with a
                        // positive quantity.
                        if (GreaseQty > 0)
                        {
                            // The timestamp is truncated to whole seconds and converted to an OLE
                            // date only for rows that pass the positive check.
                            DateTime MeasureDate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[i][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                            double xData = MeasureDate.ToOADate();

                            string Label = NodeBLO.RetrieveNodeFullPath(Convert.ToInt32(this.MainCategory.ParentID.ToString())) + "\n"
                                           + _ResManager.GetString("String5", BLShared.CurrentUICulture) + "\n"
                                           + GreaseQty + " " + unit + "\n" + MeasureDate.ToString("dd/MMM/yyyy HH:mm:ss");


                            // XData and YData grow together, keeping one X per Y.
                            curve.XData.Add(xData);
                            curve.YData.Add((float)GreaseQty);
                        }
                    }
                }
                // For example, with grease unit "g" and PaneKey "P2", the key is "g-P2" when
                // synchronized and "g-P2-GreaseQty" otherwise.
                string YAxisKey = unit + "-" + PaneKey;
                if (!this._IsXAxisSynchronized)
                {
                    YAxisKey = YAxisKey + "-" + "GreaseQty";
                }
                curve.YAxisKey = YAxisKey;
                // The title carries the grease unit in parentheses after the localized name.
                curve.YAxisTitle = _ResManager.GetString("String5", BLShared.CurrentUICulture) + " (" + unit + ")";
                curve.LineColor = Color.FromName(SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyLineColor));
                curve.i_LineType = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyLineStyle);
                curve.i_PointType = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyPointStyle);

                string MAXY = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.LubeSenseGreaseQtyMaxYValue);
                if (MAXY != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(MAXY);
                }
                // Unlike the other builders, this one does no prior-alarm or threshold-line step
                // after adding the curve.
                this._CurveList.Add(curve);
                if (this._IsXAxisSynchronized && this._ShowMainLayerEvents)
                {
                    PrepareEvents(Convert.ToInt32(this._MainCategory.ParentID));
                }

            }
            catch (Exception ex)
            {
                // Failures are reported with this method's signature text.
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddMainLubeSenseGreaseQtyLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)");
            }
        }

        /// <summary>
        /// Plots Vibration Acceleration RMS graph
        /// </summary>
        /// <param name="curve">Single curve expressing the Vibration Acceleration RMS graph</param>
        /// <param name="PaneKey">Pane key</param>
        /// <param name="LayerData">The data table containing retrieved data</param>/// 
        /// <exception cref="SDTException"></exception>
        private void AddMainVibAccRMSLayer(Curve curve, string PaneKey, DataTable LayerData, bool IsUltraSonic, List<SysConfig> Settings)
        {
            // This builds the acceleration RMS curve. Its signature takes an extra IsUltraSonic
            // flag, which is not read in the body shown.
            try
            {
                SysConfigBusinessLogic SysConfigBLO = new SysConfigBusinessLogic();
                List<SysConfig> SettingList = Settings;
                NodeBusinessLogic NodeBLO = new NodeBusinessLogic();
                SensorBusinessLogic SensorBLO = new SensorBusinessLogic();

                string unit = string.Empty;

                // The unit is the static acceleration unit, shared by the acceleration RMS, peak
                // and crest layers. When synchronized, all three build the same key for a given
                // pane.
                unit = SensorBusinessLogic.AccelerationMeasureUnit();

                for (int i = 0; i < LayerData.Rows.Count; i++)
                {
                    double VibAccRMS = StaticTrendBusinessLogic.StaticTrendNullValue;
                    // Rows with an empty acceleration RMS cell add no point.
                    if (LayerData.Rows[i][LayerDataColumns.VibAccRMS.ToString()].ToString() != string.Empty)
                    {
                        VibAccRMS = Convert.ToDouble(LayerData.Rows[i][LayerDataColumns.VibAccRMS.ToString()]);
                        // The timestamp is truncated to whole seconds before conversion, as in the
                        // other layers.
                        DateTime MeasureDate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[i][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        double xData = MeasureDate.ToOADate();

                        string AlarmLabel = string.Empty;
                        // The point text is node path, localized acceleration RMS name, value with
                        // the acceleration unit, and the timestamp.
                        string Label = NodeBLO.RetrieveNodeFullPath(Convert.ToInt32(this.MainCategory.ParentID.ToString())) + "\n"
                                       + _ResManager.GetString("String6", BLShared.CurrentUICulture) + "\n"
                                       + VibAccRMS + " " + unit + "\n" + MeasureDate.ToString("dd/MMM/yyyy HH:mm:ss");

                        
                        // The point is appended to both lists at the same index.
                        curve.XData.Add(xData);
                        curve.YData.Add((float)VibAccRMS);
                    }
                }

                // Here the title is set before the key is finished; neither depends on the other,
                // so the order has no effect.
                string YAxisKey = unit + "-" + PaneKey;
                curve.YAxisTitle = _ResManager.GetString("String6", BLShared.CurrentUICulture) + " (" + unit + ")";
                if (!this._IsXAxisSynchronized)
                {
                    // The "RMSAcceleration" suffix separates this curve's key from the peak and
                    // crest acceleration curves when the X axis is not synchronized.
                    YAxisKey = YAxisKey + "-" + "RMSAcceleration";
                }
                curve.YAxisKey = YAxisKey;
                curve.LineColor = Color.FromName(SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSLineColor));
                curve.i_LineType = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSLineStyle);
                curve.i_PointType = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSPointStyle);

                // The RMS acceleration max-Y setting caps this curve only; empty means no change.
                string MAXY = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibAccRMSMaxYValue);
                if (MAXY != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(MAXY);
                }
                this._CurveList.Add(curve);
               
                // This branch is chosen by the prior-alarm tag "VibAccRMS"; otherwise threshold
                // lines may follow.
                if (this._ShowPriorAlarm && this._PriorAlarmCurve == "VibAccRMS")
                {
                    DrawPriorAlarm();
                }
                else if (this._IsXAxisSynchronized && this._ShowMainLayerAlarms)
                {
                    // Threshold lines use the RMSAcceleration trigger field, the same name as the
                    // unsynchronized axis-key suffix.
                    PrepareAllAlarmsHorizontalLines(this._MainCategory, AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration);
                }
                else if (!this._IsXAxisSynchronized && this._OverlayCategoryList.Count == 0 && this._ShowMainLayerAlarms)
                {
                    // When unsynchronized, threshold lines are drawn only if there are no overlay
                    // categories.
                    PrepareAllAlarmsHorizontalLines(this._MainCategory, AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration);
                }
                if (this._IsXAxisSynchronized && this._ShowMainLayerEvents)
                {
                    PrepareEvents(Convert.ToInt32(this._MainCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                // The recorded signature includes the IsUltraSonic parameter to match this
                // method's declaration.
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddMainVibAccRMSLayer(Curve curve, string PaneKey, DataTable LayerData, bool IsUltraSonic, List<SysConfig> Settings)");
            }
        }

        /// <summary>
        /// Plots Vibration Velocity RMS graph
        /// </summary>
        /// <param name="curve">Single curve expressing the Vibration Velocity RMS graph</param>
        /// <param name="PaneKey">Pane key</param>
        /// <param name="LayerData">The data table containing retrieved data</param>/// 
        /// <exception cref="SDTException"></exception>
        private void AddMainVibVeloRMSLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)
        {
            // This builds the velocity RMS curve in the same way, with the static velocity unit
            // and the velocity RMS settings.
            try
            {
                SysConfigBusinessLogic SysConfigBLO = new SysConfigBusinessLogic();
                List<SysConfig> SettingList = Settings;
                NodeBusinessLogic NodeBLO = new NodeBusinessLogic();
                SensorBusinessLogic SensorBLO = new SensorBusinessLogic();

                string unit = string.Empty;

                // The velocity unit is separate from the acceleration unit, so this curve's
                // synchronized key differs from the acceleration curves in the same pane whenever
                // the two units differ.
                unit = SensorBusinessLogic.VelocityMeasureUnit();

                for (int i = 0; i < LayerData.Rows.Count; i++)
                {
                    Double VibVeloRMS = StaticTrendBusinessLogic.StaticTrendNullValue;
                    // A row with no velocity RMS value is skipped.
                    if (LayerData.Rows[i][LayerDataColumns.VibVeloRMS.ToString()].ToString() != string.Empty)
                    {
                        VibVeloRMS = Convert.ToDouble(LayerData.Rows[i][LayerDataColumns.VibVeloRMS.ToString()]);
                        // As in the other layers, the reparse drops fractions of a second before
                        // the value becomes an X coordinate.
                        DateTime MeasureDate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[i][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        double xData = MeasureDate.ToOADate();

                        string AlarmLabel = string.Empty;
                        string Label = NodeBLO.RetrieveNodeFullPath(Convert.ToInt32(this.MainCategory.ParentID.ToString())) + "\n"
                                       + _ResManager.GetString("String7", BLShared.CurrentUICulture) + "\n"
                                       + VibVeloRMS + " " + unit + "\n" + MeasureDate.ToString("dd/MMM/yyyy HH:mm:ss");

                        
                        // XData and YData receive one entry each per accepted row.
                        curve.XData.Add(xData);
                        curve.YData.Add((float)VibVeloRMS);
                    }
                }
                string YAxisKey = unit + "-" + PaneKey;
                if (!this._IsXAxisSynchronized)
                {
                    // For example, with unit "v" and PaneKey "P1", the unsynchronized key is
                    // "v-P1-RMSSpeed".
                    YAxisKey = YAxisKey + "-" + "RMSSpeed";
                }
                curve.YAxisKey = YAxisKey;
                curve.YAxisTitle = _ResManager.GetString("String7", BLShared.CurrentUICulture) + " (" + unit + ")";
                curve.LineColor = Color.FromName(SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSLineColor));
                curve.i_LineType = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSLineStyle);
                curve.i_PointType = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSPointStyle);

                // A non-numeric velocity max-Y setting throws and is reported through the catch.
                string MAXY = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibVeloRMSMaxYValue);
                if (MAXY != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(MAXY);
                }
                this._CurveList.Add(curve);
                // The prior-alarm tag checked here is "VibVeloRMS", while threshold lines use the
                // RMSSpeed trigger field.
                if (this._ShowPriorAlarm && this._PriorAlarmCurve == "VibVeloRMS")
                {
                    DrawPriorAlarm();
                }
                else if (this._IsXAxisSynchronized && this._ShowMainLayerAlarms)
                {
                    PrepareAllAlarmsHorizontalLines(this._MainCategory, AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed);
                }
                else if (!this._IsXAxisSynchronized && this._OverlayCategoryList.Count == 0 && this._ShowMainLayerAlarms)
                {
                    PrepareAllAlarmsHorizontalLines(this._MainCategory, AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed);
                }
                // Events are prepared only when the X axis is synchronized and main-layer events
                // are shown.
                if (this._IsXAxisSynchronized && this._ShowMainLayerEvents)
                {
                    PrepareEvents(Convert.ToInt32(this._MainCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                // The wrapper keeps the message and names this method.
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddMainVibVeloRMSLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)");
            }
        }

        /// <summary>
        /// Plots Vibration Acceleration Peak graph
        /// </summary>
        /// <param name="curve">Single curve expressing the Vibration Acceleration Peak graph</param>
        /// <param name="PaneKey">Pane key</param>
        /// <param name="LayerData">The data table containing retrieved data</param>/// 
        /// <exception cref="SDTException"></exception>
        private void AddMainVibAccPeakLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)
        {
            // This builds the acceleration peak curve, using the acceleration unit and the
            // settings group named VibPeak.
            try
            {
                SysConfigBusinessLogic SysConfigBLO = new SysConfigBusinessLogic();
                List<SysConfig> SettingList = Settings;
                NodeBusinessLogic NodeBLO = new NodeBusinessLogic();
                SensorBusinessLogic SensorBLO = new SensorBusinessLogic();

                string unit = string.Empty;

                // The unit is the same static acceleration unit used by the RMS and crest
                // acceleration layers.
                unit = SensorBusinessLogic.AccelerationMeasureUnit();

                for (int i = 0; i < LayerData.Rows.Count; i++)
                {
                    Double VibAccPeak = StaticTrendBusinessLogic.StaticTrendNullValue;
                    // An empty peak cell means the row contributes no point.
                    if (LayerData.Rows[i][LayerDataColumns.VibAccPeak.ToString()].ToString() != string.Empty)
                    {
                        VibAccPeak = Convert.ToDouble(LayerData.Rows[i][LayerDataColumns.VibAccPeak.ToString()]);
                        DateTime MeasureDate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[i][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        double xData = MeasureDate.ToOADate();

                        string AlarmLabel = string.Empty;
                        string Label = NodeBLO.RetrieveNodeFullPath(Convert.ToInt32(this.MainCategory.ParentID.ToString())) + "\n"
                                       + _ResManager.GetString("String8", BLShared.CurrentUICulture) + "\n"
                                       + VibAccPeak + " " + unit + "\n" + MeasureDate.ToString("dd/MMM/yyyy HH:mm:ss");

                        
                        // The paired appends keep the curve's two lists the same length.
                        curve.XData.Add(xData);
                        curve.YData.Add((float)VibAccPeak);
                    }
                }
                string YAxisKey = unit + "-" + PaneKey;
                if (!this._IsXAxisSynchronized)
                {
                    // The "PeakAcceleration" suffix gives this curve its own unsynchronized key,
                    // distinct from "RMSAcceleration" and "CrestFactorAcceleration".
                    YAxisKey = YAxisKey + "-" + "PeakAcceleration";
                }
                curve.YAxisKey = YAxisKey;
                curve.YAxisTitle = _ResManager.GetString("String8", BLShared.CurrentUICulture) + " (" + unit + ")";
                // Colour, line, point and max-Y come from the VibPeak setting entries.
                curve.LineColor = Color.FromName(SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakLineColor));
                curve.i_LineType = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakLineStyle);
                curve.i_PointType = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakPointStyle);

                string MAXY = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibPeakMaxYValue);
                if (MAXY != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(MAXY);
                }
                this._CurveList.Add(curve);
                // This branch is chosen by the prior-alarm tag "VibAccPeak"; otherwise threshold
                // lines use the PeakAcceleration trigger field.
                if (this._ShowPriorAlarm && this._PriorAlarmCurve == "VibAccPeak")
                {
                    DrawPriorAlarm();
                }
                else if (this._IsXAxisSynchronized && this._ShowMainLayerAlarms)
                {
                    PrepareAllAlarmsHorizontalLines(this._MainCategory, AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration);
                }
                else if (!this._IsXAxisSynchronized && this._OverlayCategoryList.Count == 0 && this._ShowMainLayerAlarms)
                {
                    // When unsynchronized, threshold lines are drawn only when no overlay
                    // categories are present.
                    PrepareAllAlarmsHorizontalLines(this._MainCategory, AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration);
                }

                if (this._IsXAxisSynchronized && this._ShowMainLayerEvents)
                {
                    PrepareEvents(Convert.ToInt32(this._MainCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                // Failures carry this method's signature text.
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddMainVibAccPeakLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)");
            }
        }


        /// <summary>
        /// Plots Vibration Acceleration Crest Factor graph
        /// </summary>
        /// <param name="curve">Single curve expressing the Vibration Acceleration Crest Factor graph</param>
        /// <param name="PaneKey">Pane key</param>
        /// <param name="LayerData">The data table containing retrieved data</param>
        /// <exception cref="SDTException"></exception>
        private void AddMainVibAccCrestLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)
        {
            // This builds the acceleration crest-factor curve. The axis key uses the acceleration
            // unit, but the point text and axis title carry no unit.
            try
            {
                SysConfigBusinessLogic SysConfigBLO = new SysConfigBusinessLogic();
                List<SysConfig> SettingList = Settings;
                NodeBusinessLogic NodeBLO = new NodeBusinessLogic();
                SensorBusinessLogic SensorBLO = new SensorBusinessLogic();

                // The acceleration unit is used only for the axis key, so when synchronized this
                // curve shares "unit-PaneKey" with the acceleration RMS and peak curves.
                string unit = SensorBusinessLogic.AccelerationMeasureUnit();

                for (int i = 0; i < LayerData.Rows.Count; i++)
                {
                    Double VibAccCrestFactor = StaticTrendBusinessLogic.StaticTrendNullValue;
                    // Rows with an empty crest-factor cell are skipped.
                    if (LayerData.Rows[i][LayerDataColumns.VibAccCrestFactor.ToString()].ToString() != string.Empty)
                    {
                        VibAccCrestFactor = Convert.ToDouble(LayerData.Rows[i][LayerDataColumns.VibAccCrestFactor.ToString()]);
                        DateTime MeasureDate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[i][LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        double xData = MeasureDate.ToOADate();

                        // The unit slot in the point text is filled with an empty string, so the
                        // value is followed by a single space and then the newline.
                        string Label = NodeBLO.RetrieveNodeFullPath(Convert.ToInt32(this.MainCategory.ParentID.ToString())) + "\n"
                                       + _ResManager.GetString("String9", BLShared.CurrentUICulture) + "\n"
                                       + VibAccCrestFactor + " " + "" + "\n" + MeasureDate.ToString("dd/MMM/yyyy HH:mm:ss");

                        
                        // Each accepted row adds one X and one Y at the same index.
                        curve.XData.Add(xData);
                        curve.YData.Add((float)VibAccCrestFactor);
                    }
                }
                string YAxisKey = unit + "-" + PaneKey;
                if (!this._IsXAxisSynchronized)
                {
                    // For example, with unit "a" and PaneKey "P3", the unsynchronized key is
                    // "a-P3-CrestFactorAcceleration".
                    YAxisKey = YAxisKey + "-" + "CrestFactorAcceleration";
                }
                curve.YAxisKey = YAxisKey;
                // The title is the localized crest-factor name alone, with no unit in parentheses.
                curve.YAxisTitle = _ResManager.GetString("String9", BLShared.CurrentUICulture);
                curve.LineColor = Color.FromName(SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactLineColor));
                curve.i_LineType = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactLineStyle);
                curve.i_PointType = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFactPointStyle);

                // The max-Y setting comes from the VibCrestFac entry, separate from the LubeSense
                // crest entry.
                string MAXY = SysConfigBLO.RetrieveStaticTrendingGraphSetting(SettingList, SysConfigBusinessLogic.StaticTrendingGraphSettings.VibCrestFacMaxYValue);
                if (MAXY != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(MAXY);
                }
                this._CurveList.Add(curve);

                // This branch is chosen by the prior-alarm tag "VibAccCrest"; otherwise threshold
                // lines use the CrestFactorAcceleration trigger field.
                if (this._ShowPriorAlarm && this._PriorAlarmCurve == "VibAccCrest")
                {
                    DrawPriorAlarm();
                }
                else if (this._IsXAxisSynchronized && this._ShowMainLayerAlarms)
                {
                    PrepareAllAlarmsHorizontalLines(this._MainCategory, AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration);
                }
                else if (!this._IsXAxisSynchronized && this._OverlayCategoryList.Count == 0 && this._ShowMainLayerAlarms)
                {
                    PrepareAllAlarmsHorizontalLines(this._MainCategory, AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration);
                }

                // Event markers follow the same synchronized-and-shown rule as the other layers.
                if (this._IsXAxisSynchronized && this._ShowMainLayerEvents)
                {
                    PrepareEvents(Convert.ToInt32(this._MainCategory.ParentID));
                }
            }
            catch (Exception ex)
            {
                // The original message is rethrown with this method's signature.
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddMainVibAccCrestLayer(Curve curve, string PaneKey, DataTable LayerData, List<SysConfig> Settings)");
            }
        }

        #endregion
    }
}
