/*
 * Adds overlay curves for ultrasound and LUBEsense readings to the static trend. Each of the eight
 * small methods only chooses a data column, a resource title key, an axis-key suffix, the colour
 * and max-Y settings and an alarm field. It then hands them to AddOverlayUltrasoundLayer. That
 * method fills the curve from the table rows, sets its Y axis key, title and style, and appends it
 * to _CurveList. When the X axes are synchronized it also prepares alarm lines and events. The
 * LUBEsense methods read the same columns, title keys and alarm fields as the ultrasound ones and
 * differ only in axis suffix and settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.SystemConfig;
using Overlay = UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings;

namespace UltraWave_Suite.CustomUIControls.StaticTrendPanel
{
    /// <summary>
    /// Overlay layers of the ultrasound and LUBEsense values (RMS, max RMS, peak, crest factor),
    /// built like the vibration overlay layers.
    /// </summary>
    public partial class StaticTrendBusinessLogic
    {
        private void AddOverlayUSRMSLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)
        {
            AddOverlayUltrasoundLayer(curve, PaneKey, LayerData, OverCategory, Settings, LayerDataColumns.USRMS, "String1", "-USRMS",
                Overlay.USRMSAxisLineColor, Overlay.USRMSMaxYValue, AlarmBusinessLogic.FieldsOnTrigger.USRMS);
        }

        private void AddOverlayUSMaxRMSLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)
        {
            AddOverlayUltrasoundLayer(curve, PaneKey, LayerData, OverCategory, Settings, LayerDataColumns.USMaxRMS, "String2", "-USMaxRMS",
                Overlay.USMaxRMSAxisLineColor, Overlay.USMaxRMSMaxYValue, AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS);
        }

        private void AddOverlayUSPeakLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)
        {
            AddOverlayUltrasoundLayer(curve, PaneKey, LayerData, OverCategory, Settings, LayerDataColumns.USPeak, "String3", "-USPeak",
                Overlay.USRealPeakAxisLineColor, Overlay.USRealPeakMaxYValue, AlarmBusinessLogic.FieldsOnTrigger.USPeak);
        }

        private void AddOverlayUSCrestLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)
        {
            AddOverlayUltrasoundLayer(curve, PaneKey, LayerData, OverCategory, Settings, LayerDataColumns.USCrestFactor, "String4", "-USCrestFactor",
                Overlay.USCrestFacAxisLineColor, Overlay.USCrestFacMaxYValue, AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor);
        }

        private void AddOverlayLubeSenseRMSLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)
        {
            // Same column, title key and alarm field as AddOverlayUSRMSLayer; only the suffix and
            // the LUBEsense colour and max settings differ.
            AddOverlayUltrasoundLayer(curve, PaneKey, LayerData, OverCategory, Settings, LayerDataColumns.USRMS, "String1", "-LubeSenseRMS",
                Overlay.LubeSenseRMSAxisLineColor, Overlay.LubeSenseRMSMaxYValue, AlarmBusinessLogic.FieldsOnTrigger.USRMS);
        }

        private void AddOverlayLubeSenseMaxRMSLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)
        {
            AddOverlayUltrasoundLayer(curve, PaneKey, LayerData, OverCategory, Settings, LayerDataColumns.USMaxRMS, "String2", "-LubeSenseMaxRMS",
                Overlay.LubeSenseMaxRMSAxisLineColor, Overlay.LubeSenseMaxRMSMaxYValue, AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS);
        }

        private void AddOverlayLubeSensePeakLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)
        {
            AddOverlayUltrasoundLayer(curve, PaneKey, LayerData, OverCategory, Settings, LayerDataColumns.USPeak, "String3", "-LubeSensePeak",
                Overlay.LubeSenseRealPeakAxisLineColor, Overlay.LubeSenseRealPeakMaxYValue, AlarmBusinessLogic.FieldsOnTrigger.USPeak);
        }

        private void AddOverlayLubeSenseCrestLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)
        {
            AddOverlayUltrasoundLayer(curve, PaneKey, LayerData, OverCategory, Settings, LayerDataColumns.USCrestFactor, "String4", "-LubeSenseCrestFactor",
                Overlay.LubeSenseCrestFacAxisLineColor, Overlay.LubeSenseCrestFacMaxYValue, AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor);
        }

        /// <summary>
        /// One point per row with a value of the column; axis key, title, colour and maximum from
        /// the overlay settings; alarms and events of the overlay point when the X axes are
        /// synchronized.
        /// </summary>
        private void AddOverlayUltrasoundLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings,
            LayerDataColumns column, string titleKey, string axisSuffix, Overlay lineColorSetting, Overlay maxYSetting, AlarmBusinessLogic.FieldsOnTrigger alarmField)
        {
            try
            {
                SysConfigBusinessLogic regBL = new SysConfigBusinessLogic();
                // The unit comes from the sensor group of the overlay's own category, not from the
                // main curve.
                string unit = new SensorBusinessLogic().RetrieveSensorGroup(Convert.ToInt32(OverCategory.CategoryDetail.CategorySensor.SensorGroupID)).SensorGroupUnit;
                // Crest factor has no unit. The axis key then starts with "-" and the title gets
                // no bracketed unit.
                if (column == LayerDataColumns.USCrestFactor)
                    unit = string.Empty;
                foreach (DataRow dr in LayerData.Rows)
                {
                    // Rows whose cell is empty or DBNull (both give an empty string) add no point.
                    // Points are appended to whatever the curve already holds.
                    if (dr[column.ToString()].ToString() != string.Empty)
                    {
                        // The round trip through text keeps only whole seconds of the measure
                        // date.
                        DateTime measureDate = Convert.ToDateTime(Convert.ToDateTime(dr[LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        // X values are OLE automation dates, as doubles.
                        curve.XData.Add(measureDate.ToOADate());
                        curve.YData.Add((float)Convert.ToDouble(dr[column.ToString()]));
                    }
                }

                // With unit "u" and pane key "p", the key is "u-p" when the X axes are
                // synchronized. That key is the same for every overlay of that unit in the pane.
                // Otherwise it is "u-p-USRMS", "u-p-LubeSenseRMS" and so on, one key per layer.
                string yAxisKey = unit + "-" + PaneKey;
                if (!_IsXAxisSynchronized)
                    yAxisKey += axisSuffix;
                curve.YAxisKey = yAxisKey;
                curve.YAxisTitle = _ResManager.GetString(titleKey, BLShared.CurrentUICulture) + (unit == string.Empty ? string.Empty : " (" + unit + ")");
                // The setting holds a colour name; Color.FromName resolves it.
                curve.LineColor = Color.FromName(regBL.RetrieveGraphOverlaySetting(Settings, lineColorSetting));
                string maxCurveStr = regBL.RetrieveGraphOverlaySetting(Settings, maxYSetting);
                // When the max setting is empty, MaxY is left as the curve already had it.
                if (maxCurveStr != string.Empty)
                    curve.MaxY = Convert.ToDouble(maxCurveStr);
                // The curve is added before the alarm and event steps, so a failure there is still
                // rethrown even though the curve is already in the list.
                _CurveList.Add(curve);

                // alarmField chooses which alarm's horizontal lines are drawn. Alarms and events
                // are only added when the X axes are synchronized.
                if (_IsXAxisSynchronized && _ShowOverlayAlarms)
                    PrepareAllAlarmsHorizontalLines(OverCategory, alarmField);
                if (_IsXAxisSynchronized && _ShowOverlayEvents)
                    PrepareEvents(Convert.ToInt32(OverCategory.ParentID));
            }
            catch (Exception ex)
            {
                // Any failure, including a bad date or number in a row, is rethrown as
                // SDTException carrying the original message and this class name.
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "AddOverlayUltrasoundLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)");
            }
        }
    }
}
