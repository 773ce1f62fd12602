/*
 * Keeps the class's static measurement cache and its list of measurement views in step with stored
 * data, and computes the largest recent reading of a measurement node for comparison against alarm
 * limits. The refresh methods do a full load while the cache is still null. Otherwise the
 * node-based refresh swaps one node's categories' measurements and views in place, and the
 * parameterless refresh rebuilds only the views from the cached measurements. MeasurementAvailable
 * checks the cache, refreshes once on a miss, then checks again. The maximum methods filter, order
 * and trim a node's readings, then take the maximum of the field picked by sensor group and alarm
 * field, rewrapping any exception as SDTException with only its message and a location string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Views.Measurement;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite.Measurement
{
    public partial class MeasurementBusinessLogic
    {
        /// <summary>
        /// Reloads one node's measurements into the shared cache. The node's category IDs mark
        /// which cached entries are stale. Those entries are removed and the fresh list is appended
        /// at the end, so a category's readings are not held twice.
        /// </summary>
        public static void RefreshMeasurementViews(int NodeID)
        {
            try
            {
                MeasurementBusinessLogic businessLogicObj = new MeasurementBusinessLogic();
                // A null cache means nothing has been loaded yet. The full load runs instead, and
                // no node-specific work follows in that call.
                if (_Measurements == null)
                {
                    businessLogicObj.RetrieveAllMeasurements();
                }
                else
                {
                    List<MeasurementBase> measurements =
                        businessLogicObj.RetrieveAllMeasurements(NodeID);
                    // IDs are collected as text, and each measurement's CategoryID is also turned
                    // into text for the Contains check below.
                    List<String> _Ids = new List<string>();
                    List<CategoryView> nodeCategories = NodeBusinessLogic.RetrieveCategories(NodeID);
                    for (int i = 0; i < nodeCategories.Count; i++)
                    {
                        _Ids.Add(nodeCategories[i].NodeID.ToString());
                    }
                    // This removal has to happen before the AddRange at the end. Otherwise the
                    // freshly loaded measurements for these categories would be removed along with
                    // the stale ones.
                    _Measurements.RemoveAll(mes => _Ids.Contains(mes.CategoryID.Value.ToString()));

                    List<MeasurementView> newMeasurementViews =
                        businessLogicObj.GetAllMeasurementViews(measurements, NodeID);
                    // Each new view replaces the cached view with the same CategoryID, or is
                    // appended when none matches. Example: cached views for categories 5 and 7
                    // plus new views for 7 and 9 give 5, the new 7, then 9.
                    for (int i = 0; i < newMeasurementViews.Count; i++)
                    {
                        int index = _MeasurementViews.FindIndex(
                            view => newMeasurementViews[i].CategoryID.Value == view.CategoryID.Value);
                        if (index < 0)
                            _MeasurementViews.Add(newMeasurementViews[i]);
                        else
                        {
                            // Removing and inserting at the same index keeps the replaced view in
                            // its old position, so the order of the other views is unchanged.
                            _MeasurementViews.RemoveAt(index);
                            _MeasurementViews.Insert(index, newMeasurementViews[i]);
                        }
                    }
                    _Measurements.AddRange(measurements);
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "RefershMeasurementViews(int NodeID)");
            }
        }

        /// <summary>
        /// Rebuilds the whole view list from the measurements already cached, without reloading
        /// them. Views for the current database come first, then those for the rescue database,
        /// each only when its ID is set. With neither ID set, the list ends up empty.
        /// </summary>
        public static void RefershMeasurementViews()
        {
            try
            {
                MeasurementBusinessLogic businessLogicObj = new MeasurementBusinessLogic();
                if (_Measurements == null)
                {
                    businessLogicObj.RetrieveAllMeasurements();
                }
                else
                {
                    // A new list replaces the old one, so views from an earlier build do not
                    // survive into this one.
                    _MeasurementViews = new List<MeasurementView>();
                    if (BLShared.CurrentDatabaseID != null)
                    {
                        _MeasurementViews.AddRange(businessLogicObj.GetAllMeasurementViews(
                            _Measurements, BLShared.CurrentDatabaseID.Value));
                    }
                    if (BLShared.RescueDatabaseID != null)
                    {
                        _MeasurementViews.AddRange(businessLogicObj.GetAllMeasurementViews(
                            _Measurements, BLShared.RescueDatabaseID.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "RefershMeasurementViews()");
            }
        }

        /// <summary>
        /// Returns true when the cache holds a measurement with this category ID. On a miss it
        /// refreshes once, passing the category ID as the node ID, and looks again. A second miss
        /// returns false.
        /// </summary>
        public static Boolean MeasurementAvailable(int CategoryID)
        {
            try
            {
                Boolean Found = true;
                if (_Measurements.Find(mes => mes.CategoryID == CategoryID) == null)
                {
                    RefreshMeasurementViews(CategoryID);
                    if (_Measurements.Find(mes => mes.CategoryID == CategoryID) == null)
                    {
                        Found = false;
                    }
                }
                return Found;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "MeasurementAvailable(int CategoryID)");
            }
        }

        /// <summary>
        /// Four-argument form. It passes null as the cache, so the five-argument overload reads the
        /// shared _Measurements list.
        /// </summary>
        public static double? MaximumMeasurementValue(int MeasureNodeID, SensorBusinessLogic.SensorGroups SensorGroup,
            AlarmBusinessLogic.FieldsOnTrigger CheckingField, int? RecordCount)
        {
            return MaximumMeasurementValue(MeasureNodeID, SensorGroup, CheckingField, RecordCount, null);
        }

        /// <summary>
        /// Returns the largest value of the chosen field over a node's selected readings. It
        /// returns null when no reading yields a value. A non-null MeasurementsCache lets the
        /// caller supply its own readings in place of the shared cache.
        /// </summary>
        public static double? MaximumMeasurementValue(int MeasureNodeID, SensorBusinessLogic.SensorGroups SensorGroup,
            AlarmBusinessLogic.FieldsOnTrigger CheckingField, int? RecordCount, IEnumerable<MeasurementBase> MeasurementsCache)
        {
            try
            {
                double? MaximumValue = null;

                IEnumerable<MeasurementBase> measurementCollection;

                List<MeasurementBase> targetList = new List<MeasurementBase>();
                if (MeasurementsCache != null)
                {
                    measurementCollection = MeasurementsCache;
                }
                else
                {
                    measurementCollection = _Measurements;
                }

                // RecordCount picks the readings. Null takes all of the node's readings, newest
                // first; 0 takes only the single oldest; n takes the n newest. Example: timestamps
                // t1 to t5 with RecordCount 3 give t5, t4, t3, and with 0 give t1 alone.
                if (RecordCount == null)
                {
                    foreach (MeasurementBase measurement in measurementCollection.Where(mes => mes.MeasureNodeID == MeasureNodeID).OrderByDescending(mes => mes.ChartTimestamp))
                    {
                        targetList.Add(measurement);
                    }
                }
                else if (RecordCount == 0)
                {
                    foreach (MeasurementBase measurement in measurementCollection.Where(mes => mes.MeasureNodeID == MeasureNodeID).OrderBy(mes => mes.ChartTimestamp).Take(1))
                    {
                        targetList.Add(measurement);
                    }
                }
                else
                {
                    foreach (MeasurementBase measurement in measurementCollection.Where(mes => mes.MeasureNodeID == MeasureNodeID).OrderByDescending(mes => mes.ChartTimestamp).Take(RecordCount.Value))
                    {
                        targetList.Add(measurement);
                    }
                }

                // Only the first selected reading is checked here. That is the newest one, or the
                // oldest when RecordCount is 0. If it has no data collected, double.MaxValue is
                // returned at once and no field is examined.
                if (targetList.Count > 0 && targetList[0].IsDataNoCollected == true)
                {
                    return double.MaxValue;
                }

                // Ultrasound and acoustic groups drop readings with no data and readings flagged
                // as back to operation before taking the maximum.
                if (SensorGroup == SensorBusinessLogic.SensorGroups.Ultrasound_Basic ||
                    SensorGroup == SensorBusinessLogic.SensorGroups.Ultrasound_Extended ||
                    SensorGroup == SensorBusinessLogic.SensorGroups.Acoustic_Basic ||
                    SensorGroup == SensorBusinessLogic.SensorGroups.Acoustic_Extended)
                {
                    List<BasicMeasurement> TargetUSData = new List<BasicMeasurement>();
                    foreach (MeasurementBase measurement in targetList)
                    {
                        if (measurement.IsDataNoCollected == false && measurement.IsBackToOperation == false)
                        {
                            TargetUSData.Add(measurement as BasicMeasurement);
                        }
                    }

                    // LINQ Max over nullable doubles ignores null values and returns null for an
                    // empty sequence. So a fully filtered list yields null rather than an
                    // exception. A CheckingField not handled for this group also leaves the result
                    // null.
                    if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.USRMS)
                    {
                        MaximumValue = TargetUSData.Select(mes => ((double?)mes.USDecibel)).Max();
                    }
                    else if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS)
                    {
                        MaximumValue = TargetUSData.Select(mes => ((double?)mes.USMaxRMS)).Max();
                    }
                    else if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.USPeak)
                    {
                        MaximumValue = TargetUSData.Select(mes => ((double?)mes.USPeak)).Max();
                    }
                    else if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor)
                    {
                        MaximumValue = TargetUSData.Select(mes => ((double?)mes.USCrestFactor)).Max();
                    }
                }
                else if (SensorGroup == SensorBusinessLogic.SensorGroups.Humidity_Temperature)
                {
                    // Humidity readings are filtered only by the no-data flag; readings flagged as
                    // back to operation are kept.
                    List<HumidityMeasurement> targetHumidLevels = new List<HumidityMeasurement>();
                    foreach (MeasurementBase measurement in targetList)
                    {
                        if (measurement.IsDataNoCollected == false)
                        {
                            targetHumidLevels.Add(measurement as HumidityMeasurement);
                        }
                    }

                    if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.Dry)
                    {
                        MaximumValue = targetHumidLevels.Select(mes => ((double?)mes.Dry)).Max();
                    }
                    else if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.RelativeHumidity)
                    {
                        MaximumValue = targetHumidLevels.Select(mes => ((double?)mes.RelativeHumidity)).Max();
                    }
                }
                else if (SensorGroup == SensorBusinessLogic.SensorGroups.Accelerometer_Basic ||
                    SensorGroup == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                {
                    // Accelerometer readings follow the same rule as humidity: only no-data
                    // readings are dropped.
                    List<AcceleroStaticMeasurement> targetAccelero = new List<AcceleroStaticMeasurement>();
                    foreach (MeasurementBase measurement in targetList)
                    {
                        if (measurement.IsDataNoCollected == false)
                        {
                            targetAccelero.Add(measurement as AcceleroStaticMeasurement);
                        }
                    }

                    if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration)
                    {
                        MaximumValue = targetAccelero.Select(mes => ((double?)mes.RMSAcceleration)).Max();
                    }
                    else if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration)
                    {
                        MaximumValue = targetAccelero.Select(mes => ((double?)mes.PeakAcceleration)).Max();
                    }
                    else if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed)
                    {
                        MaximumValue = targetAccelero.Select(mes => ((double?)mes.RMSSpeed)).Max();
                    }
                    else if (CheckingField == AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration)
                    {
                        MaximumValue = targetAccelero.Select(mes => ((double?)mes.CrestFactorAcceleration)).Max();
                    }
                }
                else
                {
                    // Any other sensor group uses the generic Value of every selected reading that
                    // has one. Neither the no-data nor the back-to-operation flag is checked here.
                    MaximumValue = targetList.Where(mes => mes.Value != null).Select(mes => ((double?)mes.Value)).Max();
                }

                return MaximumValue;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NodeBusinessLogic", "MaximumMeasurementValue(int MeasureNodeID, SensorBusinessLogic.SensorGroups SensorGroup, Alarm.AlarmBusinessLogic.FieldsOnTrigger CheckingField, int? RecordCount)");
            }
        }

        /// <summary>
        /// Overload that returns matrix lines for a measurement node rather than a single number.
        /// It passes null as the last argument to the five-parameter overload of the same name.
        /// </summary>
        public static List<ReadingsMatrix.Model.MatrixLine> MaximumMeasurementValue(
            MeasurementNode Measurement, SensorBusinessLogic.SensorGroups SensorGroup,
            int? SensorGroupId, int? RecordCount)
        {
            return MaximumMeasurementValue(Measurement, SensorGroup, SensorGroupId, RecordCount, null);
        }
    }
}
