/*
 * Turns lists of stored measurement objects into flat view rows for display, with one private
 * static builder per view type: short basic, full basic, static lube and extended. Each builder
 * walks its input list in order and creates a row for each item. It copies identifiers, sensor,
 * operator and serial data into the row, and turns numeric values into rounded strings. Dates and
 * times are formatted with BLShared.PCCulture, while numbers use BLShared.CurrentCulture. Nullable
 * values that are null, and the two LC dates when equal to DateTime.MinValue, leave the matching
 * row field unset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UltraWave_Suite.Base_Classes;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using UltraWave_Suite.Sensor;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.Measurement
{
	public partial class MeasurementBusinessLogic
	{
		#region Private methods

		/// <summary>
		/// Builds the short row list, with one BasicMeasureView per input item in input order; an
		/// empty input gives an empty list. Sensor and Operator are read without a check, so each
		/// item needs both set.
		/// </summary>
		private static List<Views.Measurement.BasicMeasureView> GetBasicMeasureViews(List<MeasurementBase> BaseMeasureList)
		{
			List<Views.Measurement.BasicMeasureView> MeasurementViewList = new List<Views.Measurement.BasicMeasureView>();

			for (int index = 0; index < BaseMeasureList.Count; index++)
			{
				Views.Measurement.BasicMeasureView singleMeasureView = new Views.Measurement.BasicMeasureView();
				singleMeasureView.MeasurementID = BaseMeasureList[index].MeasurementID;
				singleMeasureView.CategoryID = BaseMeasureList[index].CategoryID;

				// Alarm icon and name come only from an assigned alarm level; without one, both
				// stay unset. The name here is the raw LevelName, not the resource-localized text
				// used by the full and lube rows.
				if (BaseMeasureList[index].MeasurementAlarmLevel != null)
				{
					singleMeasureView.AlarmIcon = BaseMeasureList[index].MeasurementAlarmLevel.LevelColor.ColorIcon.SystemImage;
					singleMeasureView.AlarmLevelName = BaseMeasureList[index].MeasurementAlarmLevel.LevelName;
				}
				singleMeasureView.SoftID = BaseMeasureList[index].Sensor.SoftID;
				singleMeasureView.SensorName = BaseMeasureList[index].Sensor.SensorName;
				singleMeasureView.MeasurementStatus = BaseMeasureList[index].MeasurementSatus;
				// "d" and "t" are the short date and short time patterns of PCCulture, so date and
				// time go into separate columns shaped by that culture.
				singleMeasureView.MeasurementDate = string.Format(BLShared.PCCulture, "{0:d}", BaseMeasureList[index].MeasuredDateTime);
				singleMeasureView.MeasurementTime = string.Format(BLShared.PCCulture, "{0:t}", BaseMeasureList[index].MeasuredDateTime);

				if (BaseMeasureList[index].MeasuredPrimeValue != null)
				{
					// Only temperature sensors have their prime value passed through
					// ConvertTemperatureValue (with false as the second argument) before rounding;
					// other groups are rounded as stored. Example: a stored 12.3456 on a
					// non-temperature sensor becomes 12.35, printed as "12.35" or "12,35"
					// depending on CurrentCulture.
					if (BaseMeasureList[index].Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
					{
						singleMeasureView.MeasuredPrimeValue = (Math.Round(ConvertTemperatureValue(
										(double)BaseMeasureList[index].MeasuredPrimeValue, false), 2)).ToString(BLShared.CurrentCulture);
					}
					else
					{
						singleMeasureView.MeasuredPrimeValue = (Math.Round(
										(double)BaseMeasureList[index].MeasuredPrimeValue, 2)).ToString(BLShared.CurrentCulture);
					}
				}
				singleMeasureView.SensorSerial = BaseMeasureList[index].SensorSerial;
				singleMeasureView.InstrumentSerial = BaseMeasureList[index].InstrumentSerial;
				// A SensorLCDateTime of DateTime.MinValue is treated as no date, so the string
				// stays unset instead of showing year 0001.
				if (BaseMeasureList[index].SensorLCDateTime != System.DateTime.MinValue)
				{
					singleMeasureView.SensorLCDateTime = BaseMeasureList[index].SensorLCDateTime.ToString(BLShared.CurrentCulture);
				}
				if (BaseMeasureList[index].InstrumentLCDateTime != System.DateTime.MinValue)
				{
					singleMeasureView.InstrumentLCDateTime = BaseMeasureList[index].InstrumentLCDateTime.ToString(BLShared.CurrentCulture);
				}
				singleMeasureView.OperatorName = BaseMeasureList[index].Operator.OperatorName;
				MeasurementViewList.Add(singleMeasureView);
			}
			return MeasurementViewList;
		}

		/// <summary>
		/// Builds the detailed row list from BasicMeasurement items, with one BasicFullMeasureView
		/// per item in order. Unlike the short rows, the prime value is never converted; unit
		/// conversion applies only to the peak value, chosen by sensor group.
		/// </summary>
		private static List<Views.Measurement.BasicFullMeasureView> GetBasicFullMeasureViews(List<BasicMeasurement> BasicMeasureList)
		{
			List<Views.Measurement.BasicFullMeasureView> FullMeasurementViewList = new List<Views.Measurement.BasicFullMeasureView>();

			for (int index = 0; index < BasicMeasureList.Count; index++)
			{
				Views.Measurement.BasicFullMeasureView singleMeasureView = new Views.Measurement.BasicFullMeasureView();
				singleMeasureView.MeasurementID = BasicMeasureList[index].MeasurementID;
				singleMeasureView.CategoryID = BasicMeasureList[index].CategoryID;
				
				if (BasicMeasureList[index].MeasurementAlarmLevel != null)
				{
					singleMeasureView.AlarmIcon = BasicMeasureList[index].MeasurementAlarmLevel.LevelColor.ColorIcon.SystemImage;
					// The stored LevelName is used as a resource key, and GetString fetches the
					// text for CurrentUICulture, so the displayed alarm name follows the UI
					// language.
					singleMeasureView.AlarmLevelName = string.Format(_ResManagerAlarmStrings.GetString
						(BasicMeasureList[index].MeasurementAlarmLevel.LevelName, BLShared.CurrentUICulture));
					// SetMatrixLine is called only when an alarm level exists, so rows without a
					// level keep the view's own matrix default.
					singleMeasureView.SetMatrixLine(BasicMeasureList[index].MeasurementMatrix);
				}
				singleMeasureView.SoftID = BasicMeasureList[index].Sensor.SoftID;
				singleMeasureView.SensorName = BasicMeasureList[index].Sensor.SensorName;
				singleMeasureView.MeasurementStatus = BasicMeasureList[index].MeasurementSatus;
				singleMeasureView.MeasurementDate = string.Format(BLShared.PCCulture, "{0:d}", BasicMeasureList[index].MeasuredDateTime);
				singleMeasureView.MeasurementTime = string.Format(BLShared.PCCulture, "{0:t}", BasicMeasureList[index].MeasuredDateTime);

				// The prime value is rounded to two decimals with no unit conversion, even for
				// temperature sensors, unlike the short rows.
				if (BasicMeasureList[index].MeasuredPrimeValue != null)
				{
					singleMeasureView.MeasuredPrimeValue = (Math.Round((double)
										BasicMeasureList[index].MeasuredPrimeValue, 2)).ToString(BLShared.CurrentCulture);
				}
				if (BasicMeasureList[index].MeasuredPeakValue != null)
				{
					// Peak conversion depends on the sensor group: Accelerometer_Basic goes
					// through ConvertAccelerationValue and Humidity_Temperature through
					// ConvertTemperatureValue, both with false as the second argument. Every other
					// group is only rounded to two decimals.
					if (BasicMeasureList[index].Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic)
					{
						singleMeasureView.MeasuredPeak = (Math.Round(ConvertAccelerationValue(
										(double)BasicMeasureList[index].MeasuredPeakValue, false), 2)).ToString(BLShared.CurrentCulture);
					}
					else if (BasicMeasureList[index].Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature)
					{
						singleMeasureView.MeasuredPeak = (Math.Round(ConvertTemperatureValue(
										(double)BasicMeasureList[index].MeasuredPeakValue, false), 2)).ToString(BLShared.CurrentCulture);
					}
					else
					{
						singleMeasureView.MeasuredPeak = (Math.Round((double)
										BasicMeasureList[index].MeasuredPeakValue, 2)).ToString(BLShared.CurrentCulture);
					}
				}
				// Real peak and crest factor are never converted, only rounded to two decimals.
				if (BasicMeasureList[index].RealPeakValue != null)
				{
					singleMeasureView.MeasuredRealPeak = (Math.Round((double)
										BasicMeasureList[index].RealPeakValue, 2)).ToString(BLShared.CurrentCulture);
				}
				if (BasicMeasureList[index].CrestFactor != null)
				{
					singleMeasureView.CrestFactor = (Math.Round((double)
										BasicMeasureList[index].CrestFactor, 2)).ToString(BLShared.CurrentCulture);
				}
				singleMeasureView.SensorSerial = BasicMeasureList[index].SensorSerial;
				singleMeasureView.InstrumentSerial = BasicMeasureList[index].InstrumentSerial;

				// Sensitivity is rounded to a whole number because Math.Round gets no digit count.
				// Math.Round uses banker's rounding by default, so 2.5 becomes 2 and 3.5 becomes
				// 4.
				if (BasicMeasureList[index].Sensitivity != null)
				{
					singleMeasureView.Sensitivity = (Math.Round((double)
										BasicMeasureList[index].Sensitivity)).ToString(BLShared.CurrentCulture);
				}
				if (BasicMeasureList[index].ResonantFrequency != null)
				{
					// Frequencies, record time and sample rate use the parameterless ToString, so
					// they follow the thread's current culture rather than BLShared.CurrentCulture
					// and are not rounded.
					singleMeasureView.ResonantFrequency = BasicMeasureList[index].ResonantFrequency.Value.ToString();
				}
				if (BasicMeasureList[index].MixerFrequency != null)
				{
					singleMeasureView.MixerFrequency = BasicMeasureList[index].MixerFrequency.Value.ToString();
				}

				// DateTime.ToString with a format provider uses the general "G" pattern, so LC
				// dates show both date and time in CurrentCulture. The measurement date and time
				// above use PCCulture instead.
				if (BasicMeasureList[index].SensorLCDateTime != System.DateTime.MinValue)
				{
					singleMeasureView.SensorLCDateTime = BasicMeasureList[index].SensorLCDateTime.ToString(BLShared.CurrentCulture);
				}
				if (BasicMeasureList[index].InstrumentLCDateTime != System.DateTime.MinValue)
				{
					singleMeasureView.InstrumentLCDateTime = BasicMeasureList[index].InstrumentLCDateTime.ToString(BLShared.CurrentCulture);
				}
				singleMeasureView.OperatorName = BasicMeasureList[index].Operator.OperatorName;

				if (BasicMeasureList[index].RecordTime != null)
				{
					singleMeasureView.Recordtime = BasicMeasureList[index].RecordTime.Value.ToString();
				}
				if (BasicMeasureList[index].Samplerate != null)
				{
					singleMeasureView.Samplerate = BasicMeasureList[index].Samplerate.Value.ToString();
				}
				FullMeasurementViewList.Add(singleMeasureView);
			}

			return FullMeasurementViewList;
		}

		/// <summary>
		/// Builds lube rows for the static view. These carry the same fields as the full rows plus
		/// grease shots, grease quantity, lube alarm and grease type. Items whose LubeAlarmStatus
		/// equals first_saving_not_used get no row, so the result can be shorter than the input.
		/// </summary>
		private static List<Views.Measurement.LubeStaticFullMeasureView> GetLubeStaticFullMeasureViews(List<BasicMeasurement> measurementList)
		{
			List<Views.Measurement.LubeStaticFullMeasureView> StaticMeasurementViewList = new List<Views.Measurement.LubeStaticFullMeasureView>();
			NodeBusinessLogic nodeBL = new NodeBusinessLogic();

			for (int index = 0; index < measurementList.Count; index++)
			{
				// The comparison lifts the int constant to int?, so an item with a null
				// LubeAlarmStatus is not equal to it and is kept.
				if (measurementList[index].LubeAlarmStatus != (int)UltraWave_Suite.Lube.LubeAlarmBusinessLogic.LubeAlarmStatus.first_saving_not_used)
				{
					var responseStruct = nodeBL.RetrieveCategory(System.Convert.ToInt32(measurementList[index].CategoryID), true);

					Views.Measurement.LubeStaticFullMeasureView singleMeasureView = new Views.Measurement.LubeStaticFullMeasureView();
					singleMeasureView.MeasurementID = measurementList[index].MeasurementID;
					singleMeasureView.CategoryID = measurementList[index].CategoryID;

					if (measurementList[index].MeasurementAlarmLevel != null)
					{
						singleMeasureView.AlarmIcon = measurementList[index].MeasurementAlarmLevel.LevelColor.ColorIcon.SystemImage;
						singleMeasureView.AlarmLevelName = string.Format(_ResManagerAlarmStrings.GetString
							(measurementList[index].MeasurementAlarmLevel.LevelName, BLShared.CurrentUICulture));
						singleMeasureView.SetMatrixLine(measurementList[index].MeasurementMatrix);
					}
					singleMeasureView.SoftID = measurementList[index].Sensor.SoftID;
					singleMeasureView.SensorName = measurementList[index].Sensor.SensorName;
					singleMeasureView.MeasurementStatus = measurementList[index].MeasurementSatus;
					singleMeasureView.MeasurementDate = string.Format(BLShared.PCCulture, "{0:d}", measurementList[index].MeasuredDateTime);
					singleMeasureView.MeasurementTime = string.Format(BLShared.PCCulture, "{0:t}", measurementList[index].MeasuredDateTime);

					if (measurementList[index].MeasuredPrimeValue != null)
					{
						singleMeasureView.MeasuredPrimeValue = (Math.Round((double)
										measurementList[index].MeasuredPrimeValue, 2)).ToString(BLShared.CurrentCulture);
					}
					if (measurementList[index].MeasuredPeakValue != null)
					{
						if (measurementList[index].Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic)
						{
							singleMeasureView.MeasuredPeak = (Math.Round(ConvertAccelerationValue(
											(double)measurementList[index].MeasuredPeakValue, false), 2)).ToString(BLShared.CurrentCulture);
						}
						else if (measurementList[index].Sensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature)
						{
							singleMeasureView.MeasuredPeak = (Math.Round(ConvertTemperatureValue(
											(double)measurementList[index].MeasuredPeakValue, false), 2)).ToString(BLShared.CurrentCulture);
						}
						else
						{
							singleMeasureView.MeasuredPeak = (Math.Round((double)
											measurementList[index].MeasuredPeakValue, 2)).ToString(BLShared.CurrentCulture);
						}
					}
					if (measurementList[index].RealPeakValue != null)
					{
						singleMeasureView.MeasuredRealPeak = (Math.Round((double)
										measurementList[index].RealPeakValue, 2)).ToString(BLShared.CurrentCulture);
					}
					if (measurementList[index].CrestFactor != null)
					{
						singleMeasureView.CrestFactor = (Math.Round((double)
										measurementList[index].CrestFactor, 2)).ToString(BLShared.CurrentCulture);
					}
					// Serials are stored in this view as double?, while the short and full rows
					// copy them as they are.
					singleMeasureView.SensorSerial = (double?)(measurementList[index].SensorSerial);

					singleMeasureView.InstrumentSerial = (double?)(measurementList[index].InstrumentSerial);

					if (measurementList[index].Sensitivity != null)
					{
						singleMeasureView.Sensitivity = (Math.Round((double)
										measurementList[index].Sensitivity, 0)).ToString(BLShared.CurrentCulture);
					}
					if (measurementList[index].ResonantFrequency != null)
					{
						singleMeasureView.ResonantFrequency = measurementList[index].ResonantFrequency.Value.ToString();
					}
					if (measurementList[index].MixerFrequency != null)
					{
						singleMeasureView.MixerFrequency = measurementList[index].MixerFrequency.Value.ToString();
					}
					if (measurementList[index].SensorLCDateTime != System.DateTime.MinValue)
					{
						singleMeasureView.SensorLCDateTime = measurementList[index].SensorLCDateTime.ToString(BLShared.CurrentCulture);
					}
					if (measurementList[index].InstrumentLCDateTime != System.DateTime.MinValue)
					{
						singleMeasureView.InstrumentLCDateTime = measurementList[index].InstrumentLCDateTime.ToString(BLShared.CurrentCulture);
					}
					singleMeasureView.OperatorName = measurementList[index].Operator.OperatorName;
					if (measurementList[index].RecordTime != null)
					{
						singleMeasureView.Recordtime = measurementList[index].RecordTime.Value.ToString();
					}
					if (measurementList[index].Samplerate != null)
					{
						singleMeasureView.Samplerate = measurementList[index].Samplerate.Value.ToString();
					}

					//Lube data
					if (measurementList[index].NbGreaseShot != null)
					{
						// The grease shot count is rounded to a whole number and the quantity to
						// three decimals. For example, 0.12345 becomes "0.123", or "0,123" in a
						// culture that uses a comma.
						singleMeasureView.NbGreaseShot = (Math.Round((double)
										measurementList[index].NbGreaseShot, 0)).ToString(BLShared.CurrentCulture);
					}
					if (measurementList[index].GreaseQty != null)
					{
						singleMeasureView.GreaseQty = (Math.Round((double)
										measurementList[index].GreaseQty, 3)).ToString(BLShared.CurrentCulture);
					}
					if (measurementList[index].LubeAlarmStatus != null)
					{
						// The stored int status is cast to the LubeAlarmStatus enum, and
						// LubeAlarmBusinessLogic supplies both the icon and the display name for
						// that value.
						singleMeasureView.LubeAlarmIcon = Lube.LubeAlarmBusinessLogic.GetLubeAlarmIcon(
							(Lube.LubeAlarmBusinessLogic.LubeAlarmStatus)(int)measurementList[index].LubeAlarmStatus);
						singleMeasureView.LubeAlarmLevelName = Lube.LubeAlarmBusinessLogic.GetLubeAlarmLevelName(
							(Lube.LubeAlarmBusinessLogic.LubeAlarmStatus)(int)measurementList[index].LubeAlarmStatus);
					}
					// Grease type is filled only when a grease record is attached; otherwise the
					// column stays empty.
					if (measurementList[index].Grease != null)
					{
						singleMeasureView.GreaseType = measurementList[index].Grease.GreaseType;
					}
					StaticMeasurementViewList.Add(singleMeasureView);
				}
			}
			return StaticMeasurementViewList;
		}

		/// <summary>
		/// Builds ExtMeasureView rows, one per ExtendedMeasurement in order, adding details of the
		/// attached wave file. No unit conversion happens here: prime and peak values are only
		/// rounded to two decimals, and the alarm name is the raw LevelName.
		/// </summary>
		private static List<Views.Measurement.ExtMeasureView> GetExtendedMeasureViews(List<ExtendedMeasurement> measurementList)
		{
			List<Views.Measurement.ExtMeasureView> MeasurementViewList = new List<Views.Measurement.ExtMeasureView>();

			for (int index = 0; index < measurementList.Count; index++)
			{
				Views.Measurement.ExtMeasureView singleExtMeasure = new Views.Measurement.ExtMeasureView();
				if (measurementList[index].MeasurementAlarmLevel != null)
				{
					singleExtMeasure.AlarmIcon = measurementList[index].MeasurementAlarmLevel.LevelColor.ColorIcon.SystemImage;
					singleExtMeasure.AlarmLevelName = measurementList[index].MeasurementAlarmLevel.LevelName;
					singleExtMeasure.SetMatrixLine(measurementList[index].MeasurementMatrix);
				}
				singleExtMeasure.MeasurementID = measurementList[index].MeasurementID;
				singleExtMeasure.CategoryID = measurementList[index].CategoryID;
				singleExtMeasure.SoftID = measurementList[index].Sensor.SoftID;
				singleExtMeasure.SensorName = measurementList[index].Sensor.SensorName;
				singleExtMeasure.MeasurementStatus = measurementList[index].MeasurementSatus;
				singleExtMeasure.MeasurementDate = string.Format(BLShared.PCCulture, "{0:d}", measurementList[index].MeasuredDateTime);
				singleExtMeasure.MeasurementTime = string.Format(BLShared.PCCulture, "{0:t}", measurementList[index].MeasuredDateTime);

				// Without an attached wave file, the length, file name and sample details all stay
				// unset.
				if (measurementList[index].AttachedWaveFile != null)
				{
					// The byte rate is samples per second times bits per sample over 8, and the
					// length is total sample bytes divided by that rate. Example: 441000 samples
					// at 44100 Hz and 16 bits gives 88200 bytes per second and 882000 bytes, so 10
					// seconds. BytesPerSecond is a double, so a zero rate gives a division by 0.0
					// that yields Infinity or NaN rather than an exception.
					double BytesPerSecond = Convert.ToDouble(measurementList[index].AttachedWaveFile.SampleRate
							* measurementList[index].AttachedWaveFile.BitsPerSample / 8);

					singleExtMeasure.LengthInSeconds = (Math.Round(Convert.ToDouble(measurementList[index].AttachedWaveFile.NumberOfSamples
									* (measurementList[index].AttachedWaveFile.BitsPerSample / 8)
									/ BytesPerSecond), 2));
					singleExtMeasure.WaveFileName = measurementList[index].AttachedWaveFile.WaveFileName;
					// Each wave-file count is shown only when present, converted to int and
					// printed without decimals.
					if (measurementList[index].AttachedWaveFile.NumberOfSamples != null)
					{
						singleExtMeasure.NoOfSamples = Convert.ToInt32(measurementList[index].AttachedWaveFile.NumberOfSamples).ToString();
					}
					if (measurementList[index].AttachedWaveFile.SampleRate != null)
					{
						singleExtMeasure.SampleRate = Convert.ToInt32(measurementList[index].AttachedWaveFile.SampleRate).ToString();
					}
					if (measurementList[index].AttachedWaveFile.BitsPerSample != null)
					{
						singleExtMeasure.BitsPerSample = Convert.ToInt32(measurementList[index].AttachedWaveFile.BitsPerSample).ToString();
					}
				}
				singleExtMeasure.SensorSerial = (double?)(measurementList[index].SensorSerial);
				singleExtMeasure.InstrumentSerial = (double?)(measurementList[index].InstrumentSerial);

				if (measurementList[index].Sensitivity != null)
				{
					singleExtMeasure.Sensitivity = (Math.Round((double)
									measurementList[index].Sensitivity, 0)).ToString(BLShared.CurrentCulture);
				}
				// Frequencies use the parameterless ToString with no rounding, matching the full
				// and lube rows.
				if (measurementList[index].ResonantFrequency != null)
				{
					singleExtMeasure.ResonantFrequency = measurementList[index].ResonantFrequency.Value.ToString();
				}
				if (measurementList[index].MixerFrequency != null)
				{
					singleExtMeasure.MixerFrequency = measurementList[index].MixerFrequency.Value.ToString();
				}
				if (measurementList[index].SensorLCDateTime != System.DateTime.MinValue)
				{
					singleExtMeasure.SensorLCDateTime = measurementList[index].SensorLCDateTime.ToString(BLShared.CurrentCulture);
				}
				if (measurementList[index].InstrumentLCDateTime != System.DateTime.MinValue)
				{
					singleExtMeasure.InstrumentLCDateTime = measurementList[index].InstrumentLCDateTime.ToString(BLShared.CurrentCulture);
				}
				singleExtMeasure.OperatorName = measurementList[index].Operator.OperatorName;

				if (measurementList[index].MeasuredPrimeValue != null)
				{
					singleExtMeasure.MeasuredPrimeValue = (Math.Round((double)
									measurementList[index].MeasuredPrimeValue, 2)).ToString(BLShared.CurrentCulture);
				}
				if (measurementList[index].MeasuredPeakValue != null)
				{
					singleExtMeasure.MeasuredPeak = (Math.Round((double)
									measurementList[index].MeasuredPeakValue, 2)).ToString(BLShared.CurrentCulture);
				}
				if (measurementList[index].RealPeakValue != null)
				{
					singleExtMeasure.MeasuredRealPeak = (Math.Round((double)
									measurementList[index].RealPeakValue, 2)).ToString(BLShared.CurrentCulture);
				}
				if (measurementList[index].CrestFactor != null)
				{
					singleExtMeasure.CrestFactor = (Math.Round((double)
									measurementList[index].CrestFactor, 2)).ToString(BLShared.CurrentCulture);
				}
				MeasurementViewList.Add(singleExtMeasure);
			}
			return MeasurementViewList;
		}

		#endregion
	}
}
