/*
 * Turns measurement nodes into tile lines, keeping node order. Each node gets the lines
 * MaximumMeasurementValue returns for its sensor group, with a count argument of 1, or one line
 * built from the node when it has none. EnsureMeasurementCache is called once, before any node is
 * processed. Lines go through alarm checking before they are added.
 */
using System;
using System.Collections.Generic;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.ReadingsMatrix.Model;

namespace UltraWave_Suite.ReadingsMatrix
{
    /// <summary>
    /// Builds the matrix of readings of the live tile view: the latest reading of each measurement
    /// point with its indicators, checked against the alarms attached to the point.
    /// </summary>
    public static class ReadingsMatrixBusinessLogic
    {
        public static List<MatrixLine> GetMatrixLinesWithAlarmLevels(List<MeasurementNode> measurementNodes)
        {
            try
            {
                List<MatrixLine> result = new List<MatrixLine>();
                // One alarm checker, built with false, serves every line of every node.
                AlarmBusinessLogic alarmBusinessLogic = new AlarmBusinessLogic(false);
                MeasurementBusinessLogic.EnsureMeasurementCache();
                foreach (MeasurementNode node in measurementNodes)
                {
                    List<MatrixLine> lines = new List<MatrixLine>();
                    // These checks guard the dereferences in the call below. A node that fails
                    // them still gets its tile.
                    if (node.NodeID != null && node.CategoryDetail != null && node.CategoryDetail.CategorySensor != null)
                    {
                        lines = MeasurementBusinessLogic.MaximumMeasurementValue(node,
                            node.CategoryDetail.CategorySensor.SensorGroupType, node.CategoryDetail.CategorySensor.SensorGroupID, 1);
                    }
                    // A point without readings keeps its tile, with no indicators.
                    if (lines.Count == 0)
                        lines.Add(new MatrixLine(node));
                    foreach (MatrixLine line in lines)
                    {
                        // Lines are still added when alarm checking is skipped.
                        if (line.MeasurementId != null && node.AttachedAlarms != null)
                            alarmBusinessLogic.CheckAlarm(line);
                        result.Add(line);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // Only the message and the method name are passed on; the caught exception itself
                // is not.
                throw new SDTException(ex.Message, "ReadingsMatrixBusinessLogic", "GetMatrixLinesWithAlarmLevels(List<MeasurementNode> measurementNodes)");
            }
        }
    }
}
