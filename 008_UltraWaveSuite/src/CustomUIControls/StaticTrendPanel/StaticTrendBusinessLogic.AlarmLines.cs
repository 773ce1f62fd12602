/*
 * Turns a measurement table into RPM or MFL overlay curves and derives horizontal alarm lines and
 * an event list to draw with them. An overlay method reads the table row by row into X (OLE
 * Automation date) and Y (float) lists, sets the curve's axis key, title, colour and optional
 * maximum, and appends the curve to _CurveList. Only when _IsXAxisSynchronized is set does it go
 * on to fill _HorizontalLineList from the category's matching alarms and to replace _EventList.
 * PrepareAlarmHorizontalLines finds its axis by searching CurveList for the trigger field name, so
 * the curve is added before the alarm lines are built. MakeCurvePointsListSameSize pads every
 * curve in _CurveList to one common length and leaves that length in m_maxSize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Node;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.SystemConfig;
using System.Resources;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Event;


namespace UltraWave_Suite.CustomUIControls.StaticTrendPanel
{
    public partial class StaticTrendBusinessLogic
    {
        #region "Private Method"

        #region "Add Data Points"

        /// <summary>
        /// Adds the RPM overlay: every row with a non-empty RPMValue cell becomes one point, and
        /// rows with an empty cell add nothing, so the curve can hold fewer points than the table
        /// has rows. Any failure, including a value or date that will not convert, reaches the
        /// caller as an SDTException carrying the message and this method's signature text.
        /// </summary>
        private void AddOverlayRPMLayer(Curve curve, String PaneKey, System.Data.DataTable LayerData, UltraWave_Suite.Node.MeasurementNode OverCategory, List<SysConfig> Settings)
        {
            try
            {
                SysConfigBusinessLogic SysConfLogic = new SysConfigBusinessLogic();
                List<SysConfig> SettingsList = Settings;
                NodeBusinessLogic NodeLogic = new NodeBusinessLogic();
                Sensor.SensorBusinessLogic SensorLogic = new Sensor.SensorBusinessLogic();
                string unitName = string.Empty;
                // The sensor group of the category's sensor supplies the unit name, which is used
                // in both the axis key and the axis title.
                int sensorId = Convert.ToInt32(OverCategory.CategoryDetail.CategorySensor.SensorGroupID);

                unitName = SensorLogic.RetrieveSensorGroup(sensorId).SensorGroupUnit;

                for (int i = 0; i < LayerData.Rows.Count; i++)
                {
                    double yMeasurementValue = StaticTrendNullValue;

                    // A DBNull cell converts to an empty string, so database nulls are skipped
                    // here along with empty text.
                    if (LayerData.Rows[i][StaticTrendBusinessLogic.LayerDataColumns.RPMValue.ToString()].ToString() != string.Empty)
                    {
                        yMeasurementValue = Convert.ToDouble(LayerData.Rows[i][StaticTrendBusinessLogic.LayerDataColumns.RPMValue.ToString()]);
                        // Formatting to "dd/MMM/yyyy HH:mm:ss" and parsing back drops the fraction
                        // of a second, so 10:15:30.750 is plotted as 10:15:30.
                        DateTime penetrationDate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[i][StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        // The OLE Automation date counts days as a double with the time of day in
                        // the fraction, so noon on any day ends in .5.
                        double xDate = penetrationDate.ToOADate();
                        string xDateToolTip = string.Empty;
                        string yMeasurementValueToolTip = NodeLogic.RetrieveNodeFullPath(Convert.ToInt32(OverCategory.ParentID.ToString())) + "\n" + _ResManager.GetString("String13", BLShared.CurrentUICulture) + "\n" + yMeasurementValue + " " + unitName + "\n" + penetrationDate.ToString("dd/MMM/yyyy HH:mm:ss");

                        curve.XData.Add(xDate);
                        // The Y list holds floats, so the value keeps only about seven significant
                        // digits.
                        curve.YData.Add((float)yMeasurementValue);
                    }
                }
                // With unit "U" and pane key "P1" the key is "U-P1", or "U-P1-RPM" without a
                // synchronized X axis. PrepareAlarmHorizontalLines picks its axis by looking for
                // the trigger field name inside this key, and it is only called in the
                // synchronized case, where the "-RPM" suffix is absent.
                String yAxisKey = unitName + "-" + PaneKey;
                curve.YAxisTitle = _ResManager.GetString("String13", BLShared.CurrentUICulture) + " " + "(" + unitName + ")";
                if (!_IsXAxisSynchronized)
                {
                    yAxisKey += "-RPM";

                }
                curve.YAxisKey = yAxisKey;
                // The colour name comes from the overlay settings list that the caller passed in,
                // not from a fresh lookup.
                curve.LineColor = Color.FromName(SysConfLogic.RetrieveGraphOverlaySetting(SettingsList, UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.RPMValueAxisLineColor));

                string maxYValue = SysConfLogic.RetrieveGraphOverlaySetting(SettingsList, UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.RPMValueMaxYValue);
                // An empty setting leaves MaxY as the curve already has it; any other text must
                // parse as a double.
                if (maxYValue != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(maxYValue);
                }

                _CurveList.Add(curve);
                // Alarm lines for the RPM trigger field are drawn only when the X axis is
                // synchronized and overlay alarms are switched on.
                if (_IsXAxisSynchronized && _ShowOverlayAlarms)
                {
                    PrepareAllAlarmsHorizontalLines(OverCategory, UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.RPM);
                }
                if (_IsXAxisSynchronized && _ShowOverlayEvents)
                { PrepareEvents(Convert.ToInt32(OverCategory.ParentID)); }

            }
            catch (Exception e)
            {
                throw new SDTException(e.Message, "StaticTrendBusinessLogic", "AddOverlayRPMLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)");
            }
        }

        /// <summary>
        /// Adds the MFL overlay in the same way as the RPM overlay, but it reads the MFLValue
        /// column, titles the axis with resource "String14", appends "-MFL" to the axis key when
        /// the axis is not synchronized, reads the MFL colour and maximum settings, and draws
        /// alarms whose trigger field is MFL.
        /// </summary>
        private void AddOverlayMFLLayer(Curve curve, String PaneKey, System.Data.DataTable LayerData, UltraWave_Suite.Node.MeasurementNode OverCategory, List<SysConfig> Settings)
        {
            try
            {
                SysConfigBusinessLogic SysConfLogic = new SysConfigBusinessLogic();
                List<SysConfig> SettingsList = Settings;
                NodeBusinessLogic NodeLogic = new NodeBusinessLogic();
                Sensor.SensorBusinessLogic SensorLogic = new Sensor.SensorBusinessLogic();
                string unitName = string.Empty;
                int sensorId = Convert.ToInt32(OverCategory.CategoryDetail.CategorySensor.SensorGroupID);

                unitName = SensorLogic.RetrieveSensorGroup(sensorId).SensorGroupUnit;

                for (int i = 0; i < LayerData.Rows.Count; i++)
                {
                    double yMeasurementValue = StaticTrendNullValue;
                    // As with RPM, DBNull and empty cells add no point, so this curve's length can
                    // differ from the table's row count and from other curves.
                    if (LayerData.Rows[i][StaticTrendBusinessLogic.LayerDataColumns.MFLValue.ToString()].ToString() != string.Empty)
                    {
                        yMeasurementValue = Convert.ToDouble(LayerData.Rows[i][StaticTrendBusinessLogic.LayerDataColumns.MFLValue.ToString()]);
                        // The round trip through the text format drops sub-second precision before
                        // the date becomes a double X value.
                        DateTime penetrationDate = Convert.ToDateTime(Convert.ToDateTime(LayerData.Rows[i][StaticTrendBusinessLogic.LayerDataColumns.MeasureDate.ToString()]).ToString("dd/MMM/yyyy HH:mm:ss"));
                        double xDate = penetrationDate.ToOADate();
                        string xDateToolTip = string.Empty;
                        string yMeasurementValueToolTip = NodeLogic.RetrieveNodeFullPath(Convert.ToInt32(OverCategory.ParentID.ToString())) + "\n" + _ResManager.GetString("String14", BLShared.CurrentUICulture) + "\n" + yMeasurementValue + " " + unitName + "\n" + penetrationDate.ToString("dd/MMM/yyyy HH:mm:ss");

                        curve.XData.Add(xDate);
                        curve.YData.Add((float)yMeasurementValue);
                    }
                }
                // With unit "U" and pane key "P1" the key becomes "U-P1", or "U-P1-MFL" when each
                // overlay gets its own axis.
                String yAxisKey = unitName + "-" + PaneKey;
                curve.YAxisTitle = _ResManager.GetString("String14", BLShared.CurrentUICulture) + " " + "(" + unitName + ")";
                if (!_IsXAxisSynchronized)
                {
                    yAxisKey += "-MFL";
                }


                curve.YAxisKey = yAxisKey;
                curve.LineColor = Color.FromName(SysConfLogic.RetrieveGraphOverlaySetting(SettingsList, UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.MFLValueAxisLineColor));
                // An empty maximum setting keeps the curve's own MaxY; non-numeric text throws,
                // and the exception is wrapped below.
                string maxYValue = SysConfLogic.RetrieveGraphOverlaySetting(SettingsList, UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.StaticTrendingOverlaySettings.MFLValueMaxYValue);
                if (maxYValue != string.Empty)
                {
                    curve.MaxY = Convert.ToDouble(maxYValue);
                }
                _CurveList.Add(curve);
                // Only MFL-triggered alarms attached to this category produce lines, and only on a
                // synchronized X axis.
                if (_IsXAxisSynchronized && _ShowOverlayAlarms)
                {
                    PrepareAllAlarmsHorizontalLines(OverCategory, UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger.MFL);
                }
                if (_IsXAxisSynchronized && _ShowOverlayEvents)
                { PrepareEvents(Convert.ToInt32(OverCategory.ParentID)); }

            }
            catch (Exception e)
            {
                throw new SDTException(e.Message, "StaticTrendBusinessLogic", "AddOverlayMFLLayer(Curve curve, string PaneKey, DataTable LayerData, MeasurementNode OverCategory, List<SysConfig> Settings)");
            }
        }
        #endregion

        /// <summary>
        /// Gives every curve in _CurveList the same number of X and Y entries. The first pass finds
        /// the longest X or Y list, and the second pads the shorter ones with StaticTrendNullValue.
        /// With curves of 5 and 3 points, m_maxSize becomes 5, and the second curve gets 2 padding
        /// entries in both X and Y. With no curves, m_maxSize stays 0 and nothing changes. It has
        /// to run after the last curve is added, because a curve added later is not padded.
        /// </summary>
        private void MakeCurvePointsListSameSize()
        {
            // m_maxSize is reset so that a length from an earlier call cannot carry over.
            m_maxSize = 0;
            for (int i = 0; i < _CurveList.Count; i++)
            {
                if (_CurveList[i].XData.Count > m_maxSize)
                {
                    m_maxSize = _CurveList[i].XData.Count;
                }
                if (_CurveList[i].YData.Count > m_maxSize)
                {
                    m_maxSize = _CurveList[i].YData.Count;
                }
            }

            for (int i = 0; i < _CurveList.Count; i++)
            {
                if (_CurveList[i].XData.Count < m_maxSize)
                {
                    for (int j = _CurveList[i].XData.Count; j < m_maxSize; j++)
                    {
                        // The padding points hold StaticTrendNullValue as their X as well as their
                        // Y.
                        _CurveList[i].XData.Add(StaticTrendNullValue);
                    }
                }
                if (_CurveList[i].YData.Count < m_maxSize)
                {
                    for (int j = _CurveList[i].YData.Count; j < m_maxSize; j++)
                    {
                        // Y entries are floats, so the padding value is cast the same way real
                        // samples are.
                        _CurveList[i].YData.Add((float)StaticTrendNullValue);
                    }
                }
            }

        }

        #region "Alarms"

        /// <summary>
        /// Draws the lines for _MostPriorAlarm against the main category's node id. That id is only
        /// used when a relative alarm must look up a maximum or starting measurement.
        /// </summary>
        private void DrawPriorAlarm()
        {
            try
            {
                PrepareAlarmHorizontalLines(_MostPriorAlarm, Convert.ToInt32(_MainCategory.NodeID));
            }
            catch (Exception e)
            {
                throw new SDTException(e.Message, "StaticTrendBusinessLogic", "DrawPriorAlarm()");
            }
        }

        /// <summary>
        /// Appends to _HorizontalLineList the threshold lines of one alarm, using whichever of the
        /// safe, absolute or relative mode settings is present first, in that order. An alarm with
        /// none of them adds nothing. Before a line is stored, its Y value goes through a
        /// temperature, acceleration or velocity conversion, chosen by sensor group and trigger
        /// field. Values for other groups or fields are plotted as stored.
        /// </summary>
        private void PrepareAlarmHorizontalLines(Alarm.Alarm CurrentAlarm, int CategoryID)
        {
            try
            {
                bool isRelative = true;
                int axisIndex = 0;
                // The lines attach to the first curve whose YAxisKey contains the trigger field's
                // name; if none does, axisIndex stays 0 and the lines go on the first curve's
                // axis.
                for (int i = 0; i < CurveList.Count; i++)
                {
                    if (CurveList[i].YAxisKey.Contains(CurrentAlarm.TriggerField.ToString()))
                    {
                        axisIndex = i;
                        break;
                    }
                }
                // For these sensor groups, relative-mode differences are read as percentages of
                // the base value. For every other group, isRelative stays true and the differences
                // are added as plain amounts.
                if (
                    CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture
                    || CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.MassFlow
                    || CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.RPM
                    || CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature
                    || CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic
                    )
                {
                    isRelative = false;
                }

                // Safe mode gives exactly two lines, the lower and the upper limit, both in the
                // Normal level's colour.
                if (CurrentAlarm.SafeModeAlarm != null)
                {
                    AlarmBusinessLogic alarm = new AlarmBusinessLogic(true);
                    AlarmLevel lvl = alarm.RetrieveAlarmLevel(AlarmBusinessLogic.AlarmLevels.Normal);
                    double yValue = Convert.ToDouble(CurrentAlarm.SafeModeAlarm.RealLowerLimt);
                    // Temperature readings, the Dry field of humidity-temperature sensors, and the
                    // acceleration and speed fields of basic accelerometers are converted. Any
                    // other accelerometer field keeps its stored value.
                    if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                    {
                        yValue = MeasurementBusinessLogic.ConvertTemperatureValue(yValue, false);
                    }
                    else if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature
                        && CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.Dry)
                    {
                        yValue = MeasurementBusinessLogic.ConvertTemperatureValue(yValue, false);
                    }
                    else if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic)
                    {
                        if (CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration || CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration)
                        {
                            yValue = MeasurementBusinessLogic.ConvertAccelerationValue(yValue, false);
                        }
                        else if (CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                        {
                            yValue = MeasurementBusinessLogic.ConvertVelocityValue(yValue, false);
                        }
                    }


                    HorizontalLine horizontalLine = new HorizontalLine(lvl.LevelColor.LevelColor, yValue, axisIndex);
                    _HorizontalLineList.Add(horizontalLine);

                    // The upper limit goes through the same conversion rules as the lower one so
                    // that both lines sit on the same scale.
                    yValue = Convert.ToDouble(CurrentAlarm.SafeModeAlarm.RealUpperLimit);
                    if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                    {
                        yValue = MeasurementBusinessLogic.ConvertTemperatureValue(yValue, false);
                    }
                    else if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature
        && CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.Dry)
                    {
                        yValue = MeasurementBusinessLogic.ConvertTemperatureValue(yValue, false);
                    }
                    else if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic)
                    {
                        if (CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration || CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration)
                        {
                            yValue = MeasurementBusinessLogic.ConvertAccelerationValue(yValue, false);
                        }
                        else if (CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                        {
                            yValue = MeasurementBusinessLogic.ConvertVelocityValue(yValue, false);
                        }
                    }
                    horizontalLine = new HorizontalLine(lvl.LevelColor.LevelColor, yValue, axisIndex);
                    _HorizontalLineList.Add(horizontalLine);
                }
                else if (CurrentAlarm.AbsoluteModeAlarm != null)
                {
                    // Absolute mode adds one line for each configured level, at its threshold and
                    // in that level's own colour.
                    for (int i = 0; i < CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels.Count; i++)
                    {
                        double yValue = Convert.ToDouble(CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels[i].ThresholdValue);

                        if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                        {
                            yValue = MeasurementBusinessLogic.ConvertTemperatureValue(yValue, false);
                        }
                        else if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature
        && CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.Dry)
                        {
                            yValue = MeasurementBusinessLogic.ConvertTemperatureValue(yValue, false);
                        }
                        else if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic)
                        {
                            if (CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration || CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration)
                            {
                                yValue = MeasurementBusinessLogic.ConvertAccelerationValue(yValue, false);
                            }
                            else if (CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                            {
                                yValue = MeasurementBusinessLogic.ConvertVelocityValue(yValue, false);
                            }
                        }


                        HorizontalLine horizontalLine = new HorizontalLine(CurrentAlarm.AbsoluteModeAlarm.AbsoluteLevels[i].AbsoluteAlarmLevel.LevelColor.LevelColor, yValue, axisIndex);
                        // Any line already in the list at exactly the same Y value, including a
                        // line from an earlier alarm, is hidden, so the line added last is the one
                        // shown at that height. The comparison is exact double equality, so a
                        // small difference in conversion leaves both lines visible.
                        for (int j = 0; j < _HorizontalLineList.Count; j++)
                        {
                            if (_HorizontalLineList[j].YValue == horizontalLine.YValue)
                            {
                                _HorizontalLineList[j].Visible = false;
                            }
                        }
                        _HorizontalLineList.Add(horizontalLine);
                    }
                }
                else if (CurrentAlarm.RelativeModeAlarm != null)
                {
                    // Relative mode draws danger and warning lines for each level in the Danger
                    // and Warning level colours, offset from a base value.
                    AlarmBusinessLogic alarm = new AlarmBusinessLogic(true);
                    AlarmLevel lvl2 = alarm.RetrieveAlarmLevel(AlarmBusinessLogic.AlarmLevels.Warning);
                    AlarmLevel lvl1 = alarm.RetrieveAlarmLevel(AlarmBusinessLogic.AlarmLevels.Danger);
                    Color warningColor = lvl2.LevelColor.LevelColor;
                    Color dangerColor = lvl1.LevelColor.LevelColor;

                    // The base comes from the stored reference value or from a measurement lookup
                    // for this category. If the mode is not one of the three handled here, or the
                    // lookup returns null, the base stays 0.
                    double yValue = 0;
                    if (CurrentAlarm.RelativeModeAlarm.Mode == AlarmBusinessLogic.RelativeModes.ReferenceValue)
                    {
                        yValue = Convert.ToDouble(CurrentAlarm.RelativeModeAlarm.Reference.ReferenceValue);

                    }
                    else if (CurrentAlarm.RelativeModeAlarm.Mode == AlarmBusinessLogic.RelativeModes.MaximumValue)
                    {
                        MeasurementBusinessLogic MeasurementLogic = new MeasurementBusinessLogic(CategoryID);
                        // MaximumValue mode asks the lookup with argument 1 and StartingValue mode
                        // with argument 0. Either way a null result leaves the base at 0.
                        double? maxMeasurementRelativAlarmDPID = MeasurementLogic.RetrieveMaximumMeasurementValue(CurrentAlarm.TriggerField, 1);
                        if (maxMeasurementRelativAlarmDPID != null)
                        {
                            yValue = Convert.ToDouble(maxMeasurementRelativAlarmDPID);
                        }
                    }
                    else if (CurrentAlarm.RelativeModeAlarm.Mode == AlarmBusinessLogic.RelativeModes.StartingValue)
                    {
                        MeasurementBusinessLogic MeasurementLogic = new MeasurementBusinessLogic(CategoryID);
                        double? newMeasMinimum = MeasurementLogic.RetrieveMaximumMeasurementValue(CurrentAlarm.TriggerField, 0);
                        if (newMeasMinimum != null)
                        {
                            yValue = Convert.ToDouble(newMeasMinimum);
                        }
                    }
                    // Levels whose type is neither GrowingUp nor GrowingDown add no lines.
                    for (int i = 0; i < CurrentAlarm.RelativeModeAlarm.RelativeLevels.Count; i++)
                    {
                        if (CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].LevelType == AlarmBusinessLogic.RelativeLevelTypes.GrowingUp)
                        {
                            double yPos = 0;
                            // With a base of 50 and a DangerDifference of 20, the line sits at 70
                            // when isRelative is true and at 50 + 50*20/100 = 60 when it is false.
                            // A null difference counts as 0 in the first form, but its .Value
                            // throws in the second.
                            if (isRelative)
                            {
                                yPos = yValue + Convert.ToDouble(CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].DangerDifference);
                            }
                            else
                            {
                                yPos = yValue + (yValue * CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].DangerDifference.Value / 100.0);
                            }

                            // The conversion is applied to the offset position, so differences and
                            // base are both in stored units and only the result is converted.
                            if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                            {
                                yPos = MeasurementBusinessLogic.ConvertTemperatureValue(yPos, false);
                            }
                            else if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature
        && CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.Dry)
                            {
                                yPos = MeasurementBusinessLogic.ConvertTemperatureValue(yPos, false);
                            }
                            else if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic)
                            {
                                if (CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration || CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration)
                                {
                                    yPos = MeasurementBusinessLogic.ConvertAccelerationValue(yPos, false);
                                }
                                else if (CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                                {
                                    yPos = MeasurementBusinessLogic.ConvertVelocityValue(yPos, false);
                                }
                            }

                            // For a rising level the danger line is stored before the warning
                            // line, and both go on the same axis.
                            HorizontalLine horizontalLine2 = new HorizontalLine(dangerColor, yPos, axisIndex);
                            _HorizontalLineList.Add(horizontalLine2);

                            // The warning line uses the same additive or percentage rule as the
                            // danger line, but with WarningDifference. With a base of 50 and a
                            // WarningDifference of 10, it sits at 60 or 55.
                            if (isRelative)
                            {
                                yPos = yValue + Convert.ToDouble(CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].WarningDifference);
                            }
                            else
                            {
                                yPos = yValue + (yValue * CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].WarningDifference.Value / 100.0);
                            }
                            if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                            {
                                yPos = MeasurementBusinessLogic.ConvertTemperatureValue(yPos, false);
                            }
                            else if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature
        && CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.Dry)
                            {
                                yPos = MeasurementBusinessLogic.ConvertTemperatureValue(yPos, false);
                            }
                            else if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic)
                            {
                                if (CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration || CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration)
                                {
                                    yPos = MeasurementBusinessLogic.ConvertAccelerationValue(yPos, false);
                                }
                                else if (CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                                {
                                    yPos = MeasurementBusinessLogic.ConvertVelocityValue(yPos, false);
                                }
                            }
                            HorizontalLine horizontalLine1 = new HorizontalLine(warningColor, yPos, axisIndex);
                            _HorizontalLineList.Add(horizontalLine1);
                        }
                        else if (CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].LevelType == AlarmBusinessLogic.RelativeLevelTypes.GrowingDown)
                        {
                            // A falling level mirrors the rising case by subtraction. With a base
                            // of 50 and a DangerDifference of 20, the line sits at 30 when
                            // isRelative is true and at 40 when it is false.
                            double yPos = 0;
                            if (isRelative)
                            {
                                yPos = yValue - Convert.ToDouble(CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].DangerDifference);
                            }
                            else
                            {
                                yPos = yValue - (yValue * CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].DangerDifference.Value / 100.0);
                            }
                            if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                            {
                                yPos = MeasurementBusinessLogic.ConvertTemperatureValue(yPos, false);
                            }
                            else if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature
        && CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.Dry)
                            {
                                yPos = MeasurementBusinessLogic.ConvertTemperatureValue(yPos, false);
                            }
                            else if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic)
                            {
                                if (CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration || CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration)
                                {
                                    yPos = MeasurementBusinessLogic.ConvertAccelerationValue(yPos, false);
                                }
                                else if (CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                                {
                                    yPos = MeasurementBusinessLogic.ConvertVelocityValue(yPos, false);
                                }
                            }
                            HorizontalLine horizontalLine = new HorizontalLine(dangerColor, yPos, axisIndex);
                            _HorizontalLineList.Add(horizontalLine);

                            // The warning line for a falling level subtracts WarningDifference.
                            // With a base of 50 and a WarningDifference of 10, it lands at 40, or
                            // at 45 as a percentage.
                            if (isRelative)
                            {
                                yPos = yValue - Convert.ToDouble(CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].WarningDifference);
                            }
                            else
                            {
                                yPos = yValue - (yValue * CurrentAlarm.RelativeModeAlarm.RelativeLevels[i].WarningDifference.Value / 100.0);
                            }
                            if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                            {
                                yPos = MeasurementBusinessLogic.ConvertTemperatureValue(yPos, false);
                            }
                            else if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature
        && CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.Dry)
                            {
                                yPos = MeasurementBusinessLogic.ConvertTemperatureValue(yPos, false);
                            }
                            else if (CurrentAlarm.AlarmSensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic)
                            {
                                if (CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration || CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration)
                                {
                                    yPos = MeasurementBusinessLogic.ConvertAccelerationValue(yPos, false);
                                }
                                else if (CurrentAlarm.TriggerField == AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                                {
                                    yPos = MeasurementBusinessLogic.ConvertVelocityValue(yPos, false);
                                }
                            }
                            HorizontalLine horizontalLine1 = new HorizontalLine(warningColor, yPos, axisIndex);
                            _HorizontalLineList.Add(horizontalLine1);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new SDTException(e.Message, "StaticTrendBusinessLogic", "PrepareAlarmHorizontalLines(Alarm.Alarm CurrentAlarm)");
            }
        }

        /// <summary>
        /// Draws lines for every alarm attached to the node whose trigger field equals the given
        /// one, in the list's order. Lines accumulate in _HorizontalLineList, and nothing is
        /// cleared here. Because equal Y values from absolute levels hide earlier lines, the order
        /// of the attached alarms decides which line stays visible.
        /// </summary>
        private void PrepareAllAlarmsHorizontalLines(UltraWave_Suite.Node.MeasurementNode MeasurementNode, UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger TriggerField)
        {
            try
            {
                for (int i = 0; i < MeasurementNode.AttachedAlarms.Count; i++)
                {
                    if (MeasurementNode.AttachedAlarms[i].TriggerField.Equals(TriggerField))
                    {
                        // The node's own id is passed so that relative alarms with a maximum or
                        // starting base look up this category's measurements.
                        PrepareAlarmHorizontalLines(MeasurementNode.AttachedAlarms[i], Convert.ToInt32(MeasurementNode.NodeID));
                    }
                }
            }
            catch (Exception e)
            {
                throw new SDTException(e.Message, "StaticTrendBusinessLogic", "PrepareAllAlarmsHorizontalLines(MeasurementNode MeasurementNode, Alarm.AlarmBusinessLogic.FieldsOnTrigger TriggerField)");
            }
        }
        #endregion

        /// <summary>
        /// Loads the events under the given parent node that pass the data access object's current
        /// event filter, and replaces whatever _EventList held before.
        /// </summary>
        private void PrepareEvents(int ParentID)
        {
            try
            {
                UltraWave_Suite.Event.EventBusinessLogic evRetrive = new UltraWave_Suite.Event.EventBusinessLogic();
                _EventList = evRetrive.RetrieveEvents(ParentID, _DataAccess.EventFilterCondition);

            }
            catch (Exception e)
            {
                throw new SDTException(e.Message, "StaticTrendBusinessLogic", "PrepareEvents()");
            }


        }

        #endregion

    }
}
