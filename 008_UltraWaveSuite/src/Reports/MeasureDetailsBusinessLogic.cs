/*
 * Turns the stored measurements of a set of measurement categories into one flat list of report
 * rows, one row per measurement. The category ids go to the node logic, which returns the
 * categories. For each category, the code builds a measurement logic object for that category's
 * node and looks up its sensor group for unit text. A switch on the category's sensor type then
 * picks which kind of measurement to read and which columns to fill. Each row carries the category
 * path, alarm data, sensor name, units, up to four values rounded to two decimals, date and time
 * text, serials and operator. Rows come out in category order, then in the order each retrieve
 * call returns them.
 */
using System;
using System.Collections.Generic;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Lube;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.Reports;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.Reports
{
	/// <summary>
	/// Holds no fields and has only static methods, so every call builds its own logic objects and
	/// nothing is shared between calls.
	/// </summary>
	public class MeasureDetailsBusinessLogic
	{

        /// <summary>
        /// Wraps one numeric id in a one-item string list and hands off to the list overload; for
        /// example, 42 becomes a list holding "42". The filter is passed through unchanged, null
        /// included, so the null-versus-non-null rule of the list overload applies here too.
        /// </summary>
        public static List<MeasureDetails> GetMeasurementList(int _CategoryID, string filter)
        {
            return GetMeasurementList(new List<String>() { Convert.ToString(_CategoryID) }, filter);
        }

        /// <summary>
        /// The ids stay strings and reach RetrieveCategories as an array. A null filter selects the
        /// unfiltered retrieve calls, or an empty string for the extended ultrasound and extended
        /// accelerometer kinds. Any non-null filter, even an empty one, goes to the filtered
        /// overloads. If no categories come back, the loop does not run and an empty list is
        /// returned. A null id list throws at ToArray, and that exception leaves through the catch
        /// below.
        /// </summary>
        public static List<MeasureDetails> GetMeasurementList(List<String> _CategoryIDs, string filter)
        {
            // Collects rows across all categories; rows are only ever appended, never removed or
            // reordered.
            List<MeasureDetails> ret = new List<MeasureDetails>();
            try
            {
                // Replaced with a new instance for each category, so each category's retrieve
                // calls run on an object built for its own node.
                MeasurementBusinessLogic measureBL = null;
                // Created once and reused for every category's sensor group lookup.
                SensorBusinessLogic sensorBL = new SensorBusinessLogic();
                // Created once; it serves the category lookup and also the path lookup done for
                // every row.
                NodeBusinessLogic nodeBL = new NodeBusinessLogic();
                // Each returned category drives one pass of the loop. The loop reads
                // CategoryDetail.CategorySensor on every pass, so a category whose detail or
                // sensor is null throws a NullReferenceException out of the method.
                List<MeasurementNode> measurementCategories = nodeBL.RetrieveCategories(_CategoryIDs.ToArray());
                for (int i = 0; i < measurementCategories.Count; i++)
                {
                    // Convert.ToInt32 throws on a node id that cannot be read as an int, and that
                    // ends the whole call rather than skipping the category.
                    measureBL = new MeasurementBusinessLogic(Convert.ToInt32(measurementCategories[i].NodeID));

                    // Looked up once per category. Its SensorGroupUnit gives the unit text for
                    // ultrasound, acoustic, humidity and mass flow rows, and its SensorGroupType
                    // gates the temperature conversion further down.
                    SensorGroup sensorGroup = sensorBL.RetrieveSensorGroup(Convert.ToInt32(measurementCategories[i].CategoryDetail.CategorySensor.SensorGroupID));
                    // Stays empty when the category has no alarm level; it is computed once, so
                    // every row of this category gets the same category alarm text.
                    string alarmLevel = string.Empty;
                    if (measurementCategories[i].AlarmLevel != null)
                    {
                        alarmLevel = measurementCategories[i].AlarmLevel.LevelName.ToString();
                    }
                    // Dispatch goes by the sensor type on the category, not by the type of the
                    // sensor group fetched above. With no default case, a category of a type not
                    // listed here adds no rows and raises no error.
                    switch (measurementCategories[i].CategoryDetail.CategorySensor.SensorGroupType)
                    {
                        case SensorBusinessLogic.SensorGroups.Ultrasound_Basic:
                            List<BasicMeasurement> basicMeasurements = null;
                            // Only null picks the parameterless overload; an empty string still
                            // counts as a filter.
                            if (filter != null)
                            {
                                basicMeasurements = measureBL.RetrieveUltrasoundBasicMeasurements(filter);
                            }
                            else
                            {
                                basicMeasurements = measureBL.RetrieveUltrasoundBasicMeasurements();
                            }

                            // One row per returned measurement; an empty result just adds nothing
                            // for this category.
                            for (int j = 0; j < basicMeasurements.Count; j++)
                            {
                                // The row starts from the measurement's status; every other field
                                // is set afterwards and keeps its default if its source is
                                // missing.
                                MeasureDetails detail = new MeasureDetails(basicMeasurements[j].MeasurementSatus);

                                // The path lookup runs again for every row with the same node id,
                                // so a category with many measurements repeats this call many
                                // times.
                                detail.CategoryPath = nodeBL.RetrieveNodeFullPath(Convert.ToInt32(measurementCategories[i].NodeID));

                                detail.CategoryAlarmLevel = alarmLevel;
                                detail.SensorName = measurementCategories[i].CategoryDetail.CategorySensor.SensorName;

                                // The prime, peak and real peak columns share the sensor group's
                                // unit text. The crest factor column gets an empty unit, and
                                // grease quantity takes its own unit from SensorBusinessLogic.
                                detail.MeasurementPrimeUnit = sensorGroup.SensorGroupUnit;
                                detail.MeasurementSecondUnit = sensorGroup.SensorGroupUnit;
                                detail.MeasurementThirdUnit = sensorGroup.SensorGroupUnit;
                                detail.MeasurementFourthUnit = "";
                                detail.MeasurementGreaseQtyUnit = SensorBusinessLogic.GreaseMeasureUnit();

                                if (basicMeasurements[j].MeasuredPrimeValue.HasValue)
                                {
                                    // Math.Round with two digits uses the default to-even mode:
                                    // 12.3456 becomes 12.35, while 0.125, which a double holds
                                    // exactly, becomes 0.12. The text is made with
                                    // BLShared.CurrentCulture, so the decimal separator follows
                                    // that culture.
                                    detail.PrimeValue = Math.Round(((Double)basicMeasurements[j].MeasuredPrimeValue), 2).ToString(BLShared.CurrentCulture);
                                }
                                if (basicMeasurements[j].MeasuredPeakValue.HasValue)
                                {
                                    // The measured peak goes to the second column and the real
                                    // peak to the third; the accelerometer cases below do not read
                                    // the measured peak.
                                    detail.SecondValue = Math.Round(((Double)basicMeasurements[j].MeasuredPeakValue), 2).ToString(BLShared.CurrentCulture);
                                }
                                if (basicMeasurements[j].RealPeakValue.HasValue)
                                {
                                    detail.ThirdValue = Math.Round(((Double)basicMeasurements[j].RealPeakValue), 2).ToString(BLShared.CurrentCulture);
                                }
                                if (basicMeasurements[j].CrestFactor.HasValue)
                                {
                                    // The crest factor is rounded like the other values but gets
                                    // no unit, matching the empty fourth unit above.
                                    detail.FourthValue = Math.Round(((Double)basicMeasurements[j].CrestFactor), 2).ToString(BLShared.CurrentCulture);
                                }
                                if (basicMeasurements[j].NbGreaseShot.HasValue)
                                {
                                    // The shot count goes through the same rounding, so a whole
                                    // count prints without decimals; for example, 3 prints as "3".
                                    detail.NbGreaseShotValue = Math.Round(((Double)basicMeasurements[j].NbGreaseShot), 2).ToString(BLShared.CurrentCulture);
                                }
                                if (basicMeasurements[j].GreaseQty.HasValue)
                                {
                                    // Grease quantity is the one value in this case that is not
                                    // rounded, so it prints with as many digits as the double's
                                    // text holds.
                                    detail.GreaseQtyValue = ((Double)basicMeasurements[j].GreaseQty).ToString(BLShared.CurrentCulture);
                                }
                                // This group tag marks the row layout; acoustic rows below reuse
                                // the same "BasicFull" tag.
                                detail.Group = "BasicFull";

                                // The measurement's alarm name and id are copied only when the
                                // category also has an alarm level. A measurement with its own
                                // alarm, under a category without one, leaves AlarmLevel unset.
                                if (measurementCategories[i].AlarmLevel != null && basicMeasurements[j].MeasurementAlarmLevel != null)
                                {
                                    detail.AlarmLevel = basicMeasurements[j].MeasurementAlarmLevel.LevelName;
                                    detail.SetAlarmLevelId(basicMeasurements[j].MeasurementAlarmLevel.LevelID);
                                }
                                // Lubrication status is only filled for basic ultrasound rows, and
                                // only when the category is used for lubrication and a status is
                                // stored. The extended ultrasound case never sets it. The stored
                                // status is narrowed with Convert.ToInt16 and cast to
                                // LubeAlarmStatus, so a stored number outside the enum still casts
                                // and is passed on as is.
                                if (measurementCategories[i].IsUseForLubrication && basicMeasurements[j].LubeAlarmStatus.HasValue)
                                {
                                    LubeAlarmBusinessLogic.LubeAlarmStatus lubeAlarmStatus = (LubeAlarmBusinessLogic.LubeAlarmStatus)Convert.ToInt16(basicMeasurements[j].LubeAlarmStatus);
                                    // The level id handed on is the hash code of whatever
                                    // GetLubeAlarmLevels returns for the cast status.
                                    detail.SetLubeAlarmLevelId(LubeAlarmBusinessLogic.GetLubeAlarmLevels(lubeAlarmStatus).GetHashCode());
                                    detail.LubeAlarmStatus = LubeAlarmBusinessLogic.GetLubeAlarmLevelName(lubeAlarmStatus);
                                }

                                // Date and time text use BLShared.PCCulture with the short date
                                // "d" and short time "t" formats, while numbers above use
                                // BLShared.CurrentCulture, so the two can follow different
                                // cultures. The unformatted value is kept in MeasurementDateTime.
                                detail.MeasureDate = string.Format(BLShared.PCCulture, "{0:d}", basicMeasurements[j].MeasuredDateTime);
                                detail.MeasureTime = string.Format(BLShared.PCCulture, "{0:t}", basicMeasurements[j].MeasuredDateTime);
                                detail.MeasurementDateTime = basicMeasurements[j].MeasuredDateTime;
                                // Sensor serial, device serial and operator stay unset when the
                                // source is missing; a present serial is written as its number's
                                // text.
                                if (basicMeasurements[j].SensorSerial.HasValue)
                                {
                                    detail.SensorSerial = basicMeasurements[j].SensorSerial.ToString();
                                }
                                if (basicMeasurements[j].InstrumentSerial.HasValue)
                                {
                                    detail.SDTDeviceSerial = basicMeasurements[j].InstrumentSerial.ToString();
                                }
                                if (basicMeasurements[j].Operator != null)
                                {
                                    detail.Operator = basicMeasurements[j].Operator.OperatorName;
                                }

                                // The row is added only after every field is set, so a throw part
                                // way through adds no half-filled row.
                                ret.Add(detail);
                            }
                            break;

                        case SensorBusinessLogic.SensorGroups.Ultrasound_Extended:
                            // The extended kind is read through its own retrieve call with a
                            // second argument that is always false here.
                            List<ExtendedMeasurement> extendedMeasurements = null;
                            if (filter != null)
                            {
                                extendedMeasurements = measureBL.RetrieveUltrasoundExtendedMeasurements(filter, false);
                            }
                            else
                            {
                                // Unlike the basic case, a null filter becomes an empty string
                                // passed to the same overload rather than a parameterless call.
                                extendedMeasurements = measureBL.RetrieveUltrasoundExtendedMeasurements("", false);
                            }

                            // Rows are built the same way as basic ultrasound rows, with the same
                            // units and rounding. The differences are the group tag and that the
                            // lubrication status is never set.
                            for (int j = 0; j < extendedMeasurements.Count; j++)
                            {
                                MeasureDetails detail = new MeasureDetails(extendedMeasurements[j].MeasurementSatus);
                                // Again one path lookup per row, with the node id of the current
                                // category.
                                detail.CategoryPath = nodeBL.RetrieveNodeFullPath(Convert.ToInt32(measurementCategories[i].NodeID));

                                detail.CategoryAlarmLevel = alarmLevel;
                                detail.SensorName = measurementCategories[i].CategoryDetail.CategorySensor.SensorName;

                                detail.MeasurementPrimeUnit = sensorGroup.SensorGroupUnit;
                                detail.MeasurementSecondUnit = sensorGroup.SensorGroupUnit;
                                detail.MeasurementThirdUnit = sensorGroup.SensorGroupUnit;
                                detail.MeasurementFourthUnit = "";
                                detail.MeasurementGreaseQtyUnit = SensorBusinessLogic.GreaseMeasureUnit();

                                if (extendedMeasurements[j].MeasuredPrimeValue.HasValue)
                                {
                                    detail.PrimeValue = Math.Round(((Double)extendedMeasurements[j].MeasuredPrimeValue), 2).ToString(BLShared.CurrentCulture);
                                }
                                if (extendedMeasurements[j].MeasuredPeakValue.HasValue)
                                {
                                    detail.SecondValue = Math.Round(((Double)extendedMeasurements[j].MeasuredPeakValue), 2).ToString(BLShared.CurrentCulture);
                                }
                                if (extendedMeasurements[j].RealPeakValue.HasValue)
                                {
                                    detail.ThirdValue = Math.Round(((Double)extendedMeasurements[j].RealPeakValue), 2).ToString(BLShared.CurrentCulture);
                                }
                                if (extendedMeasurements[j].CrestFactor.HasValue)
                                {
                                    detail.FourthValue = Math.Round(((Double)extendedMeasurements[j].CrestFactor), 2).ToString(BLShared.CurrentCulture);
                                }
                                if (extendedMeasurements[j].NbGreaseShot.HasValue)
                                {
                                    detail.NbGreaseShotValue = Math.Round(((Double)extendedMeasurements[j].NbGreaseShot), 2).ToString(BLShared.CurrentCulture);
                                }
                                if (extendedMeasurements[j].GreaseQty.HasValue)
                                {
                                    // Grease quantity is left unrounded, as in the basic case.
                                    detail.GreaseQtyValue = ((Double)extendedMeasurements[j].GreaseQty).ToString(BLShared.CurrentCulture);
                                }
                                // A separate tag from the basic case, though the columns filled
                                // are the same.
                                detail.Group = "ExtendedFull";

                                // The same rule as the basic case: no category alarm level means
                                // no measurement alarm on the row.
                                if (measurementCategories[i].AlarmLevel != null && extendedMeasurements[j].MeasurementAlarmLevel != null)
                                {
                                    detail.AlarmLevel = extendedMeasurements[j].MeasurementAlarmLevel.LevelName;
                                    detail.SetAlarmLevelId(extendedMeasurements[j].MeasurementAlarmLevel.LevelID);
                                }

                                // Formatted with PCCulture like every other case, so date text is
                                // consistent across sensor types.
                                detail.MeasureDate = string.Format(BLShared.PCCulture, "{0:d}", extendedMeasurements[j].MeasuredDateTime);
                                detail.MeasureTime = string.Format(BLShared.PCCulture, "{0:t}", extendedMeasurements[j].MeasuredDateTime);
                                detail.MeasurementDateTime = extendedMeasurements[j].MeasuredDateTime;
                                if (extendedMeasurements[j].SensorSerial.HasValue)
                                {
                                    detail.SensorSerial = extendedMeasurements[j].SensorSerial.ToString();
                                }
                                if (extendedMeasurements[j].InstrumentSerial.HasValue)
                                {
                                    detail.SDTDeviceSerial = extendedMeasurements[j].InstrumentSerial.ToString();
                                }
                                if (extendedMeasurements[j].Operator != null)
                                {
                                    detail.Operator = extendedMeasurements[j].Operator.OperatorName;
                                }

                                ret.Add(detail);
                            }
                            break;

                        // Accelerometer rows take fixed unit texts from SensorBusinessLogic
                        // instead of the sensor group's unit, and convert values before rounding.
                        case SensorBusinessLogic.SensorGroups.Accelerometer_Basic:
                            List<AcceleroStaticMeasurement> acceleroStaticMeasurements = null;
                            if (filter != null)
                            {
                                acceleroStaticMeasurements = measureBL.RetrieveAcceleroStaticMeasurements(filter);
                            }
                            else
                            {
                                acceleroStaticMeasurements = measureBL.RetrieveAcceleroStaticMeasurements();
                            }
                            // Each static accelerometer measurement yields one row; the grease and
                            // lubrication fields are never set for these rows.
                            for (int j = 0; j < acceleroStaticMeasurements.Count; j++)
                            {
                                MeasureDetails detail = new MeasureDetails(acceleroStaticMeasurements[j].MeasurementSatus);
                                detail.CategoryPath = nodeBL.RetrieveNodeFullPath(Convert.ToInt32(measurementCategories[i].NodeID));

                                detail.CategoryAlarmLevel = alarmLevel;
                                detail.SensorName = measurementCategories[i].CategoryDetail.CategorySensor.SensorName;

                                // The prime and second columns both hold accelerations, so both
                                // take the acceleration unit.
                                detail.MeasurementPrimeUnit = SensorBusinessLogic.AccelerationMeasureUnit();
                                detail.MeasurementSecondUnit = SensorBusinessLogic.AccelerationMeasureUnit();
                                // The third column holds the crest factor with no unit text; the
                                // fourth holds speed in the velocity unit.
                                detail.MeasurementThirdUnit = "";
                                detail.MeasurementFourthUnit = SensorBusinessLogic.VelocityMeasureUnit();

                                if (acceleroStaticMeasurements[j].MeasuredPrimeValue.HasValue)
                                {
                                    double val = acceleroStaticMeasurements[j].MeasuredPrimeValue.Value;
                                    // Conversion runs before rounding, so the two decimals apply
                                    // to the converted value. Every conversion call in this method
                                    // passes false.
                                    val = MeasurementBusinessLogic.ConvertAccelerationValue(val, false);
                                    detail.PrimeValue = Math.Round(val, 2).ToString(BLShared.CurrentCulture);
                                }
                                if (acceleroStaticMeasurements[j].RealPeakValue.HasValue)
                                {
                                    // The real peak goes to the second column here, not the third
                                    // as in the ultrasound cases.
                                    double val = acceleroStaticMeasurements[j].RealPeakValue.Value;
                                    val = MeasurementBusinessLogic.ConvertAccelerationValue(val, false);
                                    detail.SecondValue = Math.Round(val, 2).ToString(BLShared.CurrentCulture);
                                }
                                if (acceleroStaticMeasurements[j].CrestFactor.HasValue)
                                {
                                    // The crest factor is rounded but not converted, unlike the
                                    // acceleration and speed values around it.
                                    detail.ThirdValue = Math.Round(((Double)acceleroStaticMeasurements[j].CrestFactor), 2).ToString(BLShared.CurrentCulture);
                                }
                                if (acceleroStaticMeasurements[j].Speed.HasValue)
                                {
                                    // Speed goes through the velocity conversion, a different call
                                    // from the acceleration one, and then the same rounding.
                                    double val = acceleroStaticMeasurements[j].Speed.Value;
                                    val = MeasurementBusinessLogic.ConvertVelocityValue(val, false);
                                    detail.FourthValue = Math.Round(val, 2).ToString(BLShared.CurrentCulture);
                                }
                                // This tag separates static accelerometer rows from the extended
                                // accelerometer rows below.
                                detail.Group = "Accelero";

                                // The alarm name and id are copied only when both the category and
                                // the measurement have an alarm level.
                                if (measurementCategories[i].AlarmLevel != null && acceleroStaticMeasurements[j].MeasurementAlarmLevel != null)
                                {
                                    detail.AlarmLevel = acceleroStaticMeasurements[j].MeasurementAlarmLevel.LevelName;
                                    detail.SetAlarmLevelId(acceleroStaticMeasurements[j].MeasurementAlarmLevel.LevelID);
                                }
                                // Date and time come from the same MeasuredDateTime that is stored
                                // raw two lines down.
                                detail.MeasureDate = string.Format(BLShared.PCCulture, "{0:d}", acceleroStaticMeasurements[j].MeasuredDateTime);
                                detail.MeasureTime = string.Format(BLShared.PCCulture, "{0:t}", acceleroStaticMeasurements[j].MeasuredDateTime);
                                detail.MeasurementDateTime = acceleroStaticMeasurements[j].MeasuredDateTime;
                                if (acceleroStaticMeasurements[j].SensorSerial.HasValue)
                                {
                                    detail.SensorSerial = acceleroStaticMeasurements[j].SensorSerial.ToString();
                                }
                                if (acceleroStaticMeasurements[j].InstrumentSerial.HasValue)
                                {
                                    detail.SDTDeviceSerial = acceleroStaticMeasurements[j].InstrumentSerial.ToString();
                                }
                                if (acceleroStaticMeasurements[j].Operator != null)
                                {
                                    detail.Operator = acceleroStaticMeasurements[j].Operator.OperatorName;
                                }

                                // Added once fully filled, in the order the retrieve call returned
                                // the measurements.
                                ret.Add(detail);
                            }
                            break;
                        // Extended accelerometer categories fill the same columns with the same
                        // conversions as the static ones.
                        case SensorBusinessLogic.SensorGroups.Accelerometer_Extended:
                            List<AcceleroDynamicMeasurement> acceleroDynamicMeasurements = null;
                            if (filter != null)
                            {
                                acceleroDynamicMeasurements = measureBL.RetrieveAcceleroDynamicMeasurements(filter);
                            }
                            else
                            {
                                // A null filter becomes an empty string here, as in the extended
                                // ultrasound case, rather than a parameterless call.
                                acceleroDynamicMeasurements = measureBL.RetrieveAcceleroDynamicMeasurements("");
                            }
                            // Only the source list and the group tag differ from the static
                            // accelerometer loop; the units, conversions and column mapping are
                            // the same.
                            for (int j = 0; j < acceleroDynamicMeasurements.Count; j++)
                            {
                                MeasureDetails detail = new MeasureDetails(acceleroDynamicMeasurements[j].MeasurementSatus);
                                detail.CategoryPath = nodeBL.RetrieveNodeFullPath(Convert.ToInt32(measurementCategories[i].NodeID));

                                detail.CategoryAlarmLevel = alarmLevel;
                                detail.SensorName = measurementCategories[i].CategoryDetail.CategorySensor.SensorName;

                                // The unit texts repeat the static accelerometer case, so both
                                // kinds show the same units.
                                detail.MeasurementPrimeUnit = SensorBusinessLogic.AccelerationMeasureUnit();
                                detail.MeasurementSecondUnit = SensorBusinessLogic.AccelerationMeasureUnit();
                                detail.MeasurementThirdUnit = "";
                                detail.MeasurementFourthUnit = SensorBusinessLogic.VelocityMeasureUnit();

                                if (acceleroDynamicMeasurements[j].MeasuredPrimeValue.HasValue)
                                {
                                    double val = acceleroDynamicMeasurements[j].MeasuredPrimeValue.Value;
                                    // Converted before rounding; for example, a converted 9.8066
                                    // prints as 9.81 under a culture with a dot separator.
                                    val = MeasurementBusinessLogic.ConvertAccelerationValue(val, false);
                                    detail.PrimeValue = Math.Round(val, 2).ToString(BLShared.CurrentCulture);
                                }
                                if (acceleroDynamicMeasurements[j].RealPeakValue.HasValue)
                                {
                                    double val = acceleroDynamicMeasurements[j].RealPeakValue.Value;
                                    val = MeasurementBusinessLogic.ConvertAccelerationValue(val, false);
                                    detail.SecondValue = Math.Round(val, 2).ToString(BLShared.CurrentCulture);
                                }
                                if (acceleroDynamicMeasurements[j].CrestFactor.HasValue)
                                {
                                    // The crest factor is again left unconverted.
                                    detail.ThirdValue = Math.Round(((Double)acceleroDynamicMeasurements[j].CrestFactor), 2).ToString(BLShared.CurrentCulture);
                                }
                                if (acceleroDynamicMeasurements[j].Speed.HasValue)
                                {
                                    double val = acceleroDynamicMeasurements[j].Speed.Value;
                                    // Speed uses the velocity conversion, then two-decimal
                                    // rounding.
                                    val = MeasurementBusinessLogic.ConvertVelocityValue(val, false);
                                    detail.FourthValue = Math.Round(val, 2).ToString(BLShared.CurrentCulture);
                                }
                                // A distinct tag, though the layout matches the static
                                // accelerometer rows.
                                detail.Group = "AcceleroExtended";

                                // The measurement alarm is copied only when the category has an
                                // alarm level too.
                                if (measurementCategories[i].AlarmLevel != null && acceleroDynamicMeasurements[j].MeasurementAlarmLevel != null)
                                {
                                    detail.AlarmLevel = acceleroDynamicMeasurements[j].MeasurementAlarmLevel.LevelName;
                                    detail.SetAlarmLevelId(acceleroDynamicMeasurements[j].MeasurementAlarmLevel.LevelID);
                                }
                                // Short date and short time in PCCulture, as in every other case.
                                detail.MeasureDate = string.Format(BLShared.PCCulture, "{0:d}", acceleroDynamicMeasurements[j].MeasuredDateTime);
                                detail.MeasureTime = string.Format(BLShared.PCCulture, "{0:t}", acceleroDynamicMeasurements[j].MeasuredDateTime);
                                detail.MeasurementDateTime = acceleroDynamicMeasurements[j].MeasuredDateTime;
                                if (acceleroDynamicMeasurements[j].SensorSerial.HasValue)
                                {
                                    detail.SensorSerial = acceleroDynamicMeasurements[j].SensorSerial.ToString();
                                }
                                if (acceleroDynamicMeasurements[j].InstrumentSerial.HasValue)
                                {
                                    detail.SDTDeviceSerial = acceleroDynamicMeasurements[j].InstrumentSerial.ToString();
                                }
                                if (acceleroDynamicMeasurements[j].Operator != null)
                                {
                                    detail.Operator = acceleroDynamicMeasurements[j].Operator.OperatorName;
                                }
                                ret.Add(detail);
                            }
                            break;
                        // Acoustic categories read BasicMeasurement records through their own
                        // retrieve call.
                        case SensorBusinessLogic.SensorGroups.Acoustic_Basic:
                            List<BasicMeasurement> acousticMeasurements = null;
                            if (filter != null)
                            {
                                acousticMeasurements = measureBL.RetrieveAcousticBasicMeasurements(filter);
                            }
                            else
                            {
                                acousticMeasurements = measureBL.RetrieveAcousticBasicMeasurements();
                            }

                            // Only the prime unit and value are filled here; the second to fourth
                            // values, the grease fields and the lubrication status stay unset.
                            for (int j = 0; j < acousticMeasurements.Count; j++)
                            {
                                MeasureDetails detail = new MeasureDetails(acousticMeasurements[j].MeasurementSatus);

                                // The same per-row path lookup as every other case.
                                detail.CategoryPath = nodeBL.RetrieveNodeFullPath(Convert.ToInt32(measurementCategories[i].NodeID));

                                detail.CategoryAlarmLevel = alarmLevel;
                                detail.SensorName = measurementCategories[i].CategoryDetail.CategorySensor.SensorName;

                                // Only the prime column gets a unit, the sensor group's own.
                                detail.MeasurementPrimeUnit = sensorGroup.SensorGroupUnit;

                                if (acousticMeasurements[j].MeasuredPrimeValue.HasValue)
                                {
                                    // Rounded to two decimals with no conversion.
                                    detail.PrimeValue = Math.Round(((Double)acousticMeasurements[j].MeasuredPrimeValue), 2).ToString(BLShared.CurrentCulture);
                                }
                                // This reuses the ultrasound "BasicFull" tag, so the tag alone
                                // does not tell acoustic rows from basic ultrasound rows.
                                detail.Group = "BasicFull";

                                // The same alarm rule: the category and the measurement must both
                                // have an alarm level.
                                if (measurementCategories[i].AlarmLevel != null && acousticMeasurements[j].MeasurementAlarmLevel != null)
                                {
                                    detail.AlarmLevel = acousticMeasurements[j].MeasurementAlarmLevel.LevelName;
                                    detail.SetAlarmLevelId(acousticMeasurements[j].MeasurementAlarmLevel.LevelID);
                                }

                                // Date and time text follow PCCulture; MeasurementDateTime keeps
                                // the raw value.
                                detail.MeasureDate = string.Format(BLShared.PCCulture, "{0:d}", acousticMeasurements[j].MeasuredDateTime);
                                detail.MeasureTime = string.Format(BLShared.PCCulture, "{0:t}", acousticMeasurements[j].MeasuredDateTime);
                                detail.MeasurementDateTime = acousticMeasurements[j].MeasuredDateTime;
                                if (acousticMeasurements[j].SensorSerial.HasValue)
                                {
                                    detail.SensorSerial = acousticMeasurements[j].SensorSerial.ToString();
                                }
                                if (acousticMeasurements[j].InstrumentSerial.HasValue)
                                {
                                    detail.SDTDeviceSerial = acousticMeasurements[j].InstrumentSerial.ToString();
                                }
                                if (acousticMeasurements[j].Operator != null)
                                {
                                    detail.Operator = acousticMeasurements[j].Operator.OperatorName;
                                }

                                ret.Add(detail);
                            }
                            break;
                        // Humidity categories fill two columns: temperature first, relative
                        // humidity second.
                        case SensorBusinessLogic.SensorGroups.Humidity_Temperature:
                            List<HumidityMeasurement> humidityMeasurements = null;
                            if (filter != null)
                            {
                                humidityMeasurements = measureBL.RetrieveHumidityMeasurements(filter);
                            }
                            else
                            {
                                humidityMeasurements = measureBL.RetrieveHumidityMeasurements();
                            }
                            // One row per humidity measurement; the third and fourth columns stay
                            // unset.
                            for (int j = 0; j < humidityMeasurements.Count; j++)
                            {
                                MeasureDetails detail = new MeasureDetails(humidityMeasurements[j].MeasurementSatus);

                                detail.CategoryPath = nodeBL.RetrieveNodeFullPath(Convert.ToInt32(measurementCategories[i].NodeID));

                                detail.CategoryAlarmLevel = alarmLevel;
                                detail.SensorName = measurementCategories[i].CategoryDetail.CategorySensor.SensorName;

                                // The prime column shows temperature, so it takes the temperature
                                // unit rather than the group's unit.
                                detail.MeasurementPrimeUnit = SensorBusinessLogic.TemperatureMeasureUnit();
                                // Keeps the text before the first hyphen of the group unit; for
                                // example, a unit "A-B" gives "A". The unit must contain a hyphen:
                                // with none, IndexOf returns -1, Substring throws
                                // ArgumentOutOfRangeException, and the whole call fails. A null
                                // unit throws too.
                                detail.MeasurementSecondUnit = sensorGroup.SensorGroupUnit.Substring(0, sensorGroup.SensorGroupUnit.IndexOf("-"));

                                if (humidityMeasurements[j].MeasuredPrimeValue.HasValue)
                                {
                                    // The temperature here is only rounded; the temperature
                                    // conversion used in the Tempreture case is not applied.
                                    detail.PrimeValue = Math.Round(((Double)humidityMeasurements[j].MeasuredPrimeValue), 2).ToString(BLShared.CurrentCulture);
                                }
                                if (humidityMeasurements[j].MeasuredRelativeHumidityValue.HasValue)
                                {
                                    // Relative humidity goes to the second column, rounded to two
                                    // decimals.
                                    detail.SecondValue = Math.Round(((Double)humidityMeasurements[j].MeasuredRelativeHumidityValue), 2).ToString(BLShared.CurrentCulture);
                                }
                                detail.Group = "Humidity";

                                // The humidity alarm is copied only when the category has an alarm
                                // level.
                                if (measurementCategories[i].AlarmLevel != null && humidityMeasurements[j].MeasurementAlarmLevel != null)
                                {
                                    detail.AlarmLevel = humidityMeasurements[j].MeasurementAlarmLevel.LevelName;
                                    detail.SetAlarmLevelId(humidityMeasurements[j].MeasurementAlarmLevel.LevelID);
                                }

                                // Formatted with PCCulture's short date and short time patterns.
                                detail.MeasureDate = string.Format(BLShared.PCCulture, "{0:d}", humidityMeasurements[j].MeasuredDateTime);
                                detail.MeasureTime = string.Format(BLShared.PCCulture, "{0:t}", humidityMeasurements[j].MeasuredDateTime);
                                detail.MeasurementDateTime = humidityMeasurements[j].MeasuredDateTime;
                                if (humidityMeasurements[j].SensorSerial.HasValue)
                                {
                                    detail.SensorSerial = humidityMeasurements[j].SensorSerial.ToString();
                                }
                                if (humidityMeasurements[j].InstrumentSerial.HasValue)
                                {
                                    detail.SDTDeviceSerial = humidityMeasurements[j].InstrumentSerial.ToString();
                                }
                                if (humidityMeasurements[j].Operator != null)
                                {
                                    detail.Operator = humidityMeasurements[j].Operator.OperatorName;
                                }

                                ret.Add(detail);
                            }
                            break;

                        // Temperature categories fill only the prime column, with an optional unit
                        // conversion.
                        case SensorBusinessLogic.SensorGroups.Tempreture:
                            List<TemperatureMeasurement> temperatureMeasurements = null;
                            if (filter != null)
                            {
                                temperatureMeasurements = measureBL.RetrieveTemperatureMeasurements(filter);
                            }
                            else
                            {
                                temperatureMeasurements = measureBL.RetrieveTemperatureMeasurements();
                            }
                            // One row per temperature measurement.
                            for (int j = 0; j < temperatureMeasurements.Count; j++)
                            {
                                MeasureDetails detail = new MeasureDetails(temperatureMeasurements[j].MeasurementSatus);

                                detail.CategoryPath = nodeBL.RetrieveNodeFullPath(Convert.ToInt32(measurementCategories[i].NodeID));

                                detail.CategoryAlarmLevel = alarmLevel;
                                detail.SensorName = measurementCategories[i].CategoryDetail.CategorySensor.SensorName;

                                // The unit comes from SensorBusinessLogic, not from the sensor
                                // group.
                                detail.MeasurementPrimeUnit = SensorBusinessLogic.TemperatureMeasureUnit();

                                if (temperatureMeasurements[j].MeasuredPrimeValue.HasValue)
                                {
                                    double val = temperatureMeasurements[j].MeasuredPrimeValue.Value;
                                    // The switch checked the category's sensor type, but this
                                    // check reads the type of the sensor group fetched by id. The
                                    // value is converted only when that group is also Tempreture;
                                    // otherwise the stored value is rounded as is.
                                    if (sensorGroup.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                                    {
                                        val = MeasurementBusinessLogic.ConvertTemperatureValue(val, false);
                                    }
                                    // Rounding happens after any conversion, so the two decimals
                                    // apply to the shown unit.
                                    detail.PrimeValue = Math.Round(val, 2).ToString(BLShared.CurrentCulture);
                                }
                                detail.Group = "Temperature";

                                // The alarm name and id need an alarm level on both the category
                                // and the measurement.
                                if (measurementCategories[i].AlarmLevel != null && temperatureMeasurements[j].MeasurementAlarmLevel != null)
                                {
                                    detail.AlarmLevel = temperatureMeasurements[j].MeasurementAlarmLevel.LevelName;
                                    detail.SetAlarmLevelId(temperatureMeasurements[j].MeasurementAlarmLevel.LevelID);
                                }

                                // Short date and short time in PCCulture, with the raw value
                                // stored in MeasurementDateTime.
                                detail.MeasureDate = string.Format(BLShared.PCCulture, "{0:d}", temperatureMeasurements[j].MeasuredDateTime);
                                detail.MeasureTime = string.Format(BLShared.PCCulture, "{0:t}", temperatureMeasurements[j].MeasuredDateTime);
                                detail.MeasurementDateTime = temperatureMeasurements[j].MeasuredDateTime;
                                if (temperatureMeasurements[j].SensorSerial.HasValue)
                                {
                                    detail.SensorSerial = temperatureMeasurements[j].SensorSerial.ToString();
                                }
                                if (temperatureMeasurements[j].InstrumentSerial.HasValue)
                                {
                                    detail.SDTDeviceSerial = temperatureMeasurements[j].InstrumentSerial.ToString();
                                }
                                if (temperatureMeasurements[j].Operator != null)
                                {
                                    detail.Operator = temperatureMeasurements[j].Operator.OperatorName;
                                }

                                ret.Add(detail);
                            }
                            break;

                        // RPM categories fill only the prime column.
                        case SensorBusinessLogic.SensorGroups.RPM:
                            List<RPMMeasurement> Measurements = null;
                            if (filter != null)
                            {
                                Measurements = measureBL.RetrieveRPMMeasurements(filter);
                            }
                            else
                            {
                                Measurements = measureBL.RetrieveRPMMeasurements();
                            }

                            // One row per RPM measurement, in the order the retrieve call returns
                            // them.
                            for (int j = 0; j < Measurements.Count; j++)
                            {
                                MeasureDetails detail = new MeasureDetails(Measurements[j].MeasurementSatus);

                                detail.CategoryPath = nodeBL.RetrieveNodeFullPath(Convert.ToInt32(measurementCategories[i].NodeID));

                                detail.CategoryAlarmLevel = alarmLevel;
                                detail.SensorName = measurementCategories[i].CategoryDetail.CategorySensor.SensorName;

                                // The unit text is set to empty rather than taken from the sensor
                                // group.
                                detail.MeasurementPrimeUnit = "";

                                if (Measurements[j].MeasuredPrimeValue.HasValue)
                                {
                                    double val = Measurements[j].MeasuredPrimeValue.Value;
                                    // Rounded to two decimals with no conversion; for example,
                                    // 1499.996 prints as 1500.
                                    detail.PrimeValue = Math.Round(val, 2).ToString(BLShared.CurrentCulture);
                                }
                                detail.Group = "RPM";

                                // The category must carry an alarm level for the row to get the
                                // measurement's alarm.
                                if (measurementCategories[i].AlarmLevel != null && Measurements[j].MeasurementAlarmLevel != null)
                                {
                                    detail.AlarmLevel = Measurements[j].MeasurementAlarmLevel.LevelName;
                                    detail.SetAlarmLevelId(Measurements[j].MeasurementAlarmLevel.LevelID);
                                }

                                // Same date and time formatting as the other sensor kinds.
                                detail.MeasureDate = string.Format(BLShared.PCCulture, "{0:d}", Measurements[j].MeasuredDateTime);
                                detail.MeasureTime = string.Format(BLShared.PCCulture, "{0:t}", Measurements[j].MeasuredDateTime);
                                detail.MeasurementDateTime = Measurements[j].MeasuredDateTime;
                                if (Measurements[j].SensorSerial.HasValue)
                                {
                                    detail.SensorSerial = Measurements[j].SensorSerial.ToString();
                                }
                                if (Measurements[j].InstrumentSerial.HasValue)
                                {
                                    detail.SDTDeviceSerial = Measurements[j].InstrumentSerial.ToString();
                                }
                                if (Measurements[j].Operator != null)
                                {
                                    detail.Operator = Measurements[j].Operator.OperatorName;
                                }

                                ret.Add(detail);
                            }
                            break;
                        // Mass flow categories fill only the prime column, using the sensor
                        // group's unit.
                        case SensorBusinessLogic.SensorGroups.MassFlow:
                            List<MFLMeasurement> massFlowMeasurements = null;
                            if (filter != null)
                            {
                                massFlowMeasurements = measureBL.RetrieveMassFlowMeasurements(filter);
                            }
                            else
                            {
                                massFlowMeasurements = measureBL.RetrieveMassFlowMeasurements();
                            }
                            // One row per mass flow measurement.
                            for (int j = 0; j < massFlowMeasurements.Count; j++)
                            {
                                MeasureDetails detail = new MeasureDetails(massFlowMeasurements[j].MeasurementSatus);

                                detail.CategoryPath = nodeBL.RetrieveNodeFullPath(Convert.ToInt32(measurementCategories[i].NodeID));

                                detail.CategoryAlarmLevel = alarmLevel;
                                detail.SensorName = measurementCategories[i].CategoryDetail.CategorySensor.SensorName;

                                // Unlike RPM, the unit text comes from the fetched sensor group.
                                detail.MeasurementPrimeUnit = sensorGroup.SensorGroupUnit;

                                if (massFlowMeasurements[j].MeasuredPrimeValue.HasValue)
                                {
                                    double val = massFlowMeasurements[j].MeasuredPrimeValue.Value;
                                    // Plain two-decimal rounding with no conversion.
                                    detail.PrimeValue = Math.Round(val, 2).ToString(BLShared.CurrentCulture);
                                }
                                detail.Group = "MFL";

                                // Alarm data is copied only when both alarm levels are present.
                                if (measurementCategories[i].AlarmLevel != null && massFlowMeasurements[j].MeasurementAlarmLevel != null)
                                {
                                    detail.AlarmLevel = massFlowMeasurements[j].MeasurementAlarmLevel.LevelName;
                                    detail.SetAlarmLevelId(massFlowMeasurements[j].MeasurementAlarmLevel.LevelID);
                                }

                                // Date and time text use PCCulture like every other case.
                                detail.MeasureDate = string.Format(BLShared.PCCulture, "{0:d}", massFlowMeasurements[j].MeasuredDateTime);
                                detail.MeasureTime = string.Format(BLShared.PCCulture, "{0:t}", massFlowMeasurements[j].MeasuredDateTime);
                                detail.MeasurementDateTime = massFlowMeasurements[j].MeasuredDateTime;
                                if (massFlowMeasurements[j].SensorSerial.HasValue)
                                {
                                    detail.SensorSerial = massFlowMeasurements[j].SensorSerial.ToString();
                                }
                                if (massFlowMeasurements[j].InstrumentSerial.HasValue)
                                {
                                    detail.SDTDeviceSerial = massFlowMeasurements[j].InstrumentSerial.ToString();
                                }
                                if (massFlowMeasurements[j].Operator != null)
                                {
                                    detail.Operator = massFlowMeasurements[j].Operator.OperatorName;
                                }

                                ret.Add(detail);
                            }
                            break;
                    }
                }
                // Reached only after every category has been processed. The list can be empty if
                // no category has a listed type or no measurements come back.
                return ret;
            }
            catch (Exception ex)
            {
                // Any exception from the lookups, conversions or formatting leaves the method
                // here, so the caller never gets a partly built list.
                throw ex;
            }
        }
    }
}
