/*
 * Classifies a sensor group as vibration or ultrasound, given either the enum value or its name as
 * text. The string overloads parse the name and then pass it to the enum overloads, so each kind
 * keeps a single list of groups.
 */
using System;

namespace UltraWave_Suite.Base_Classes
{
    public static partial class BLShared
    {
        public static bool IsVibration(Sensor.SensorBusinessLogic.SensorGroups Group)
        {
            return Group == Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic
                || Group == Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended;
        }

        /// <summary>
        /// SensorType is the name of a sensor group.
        /// </summary>
        public static bool IsVibration(string SensorType)
        {
            Sensor.SensorBusinessLogic.SensorGroups group;
            // Enum.TryParse is case-sensitive here and also accepts numeric text such as "3". Null
            // or unknown names give false instead of an exception, and && skips the group check
            // when parsing fails.
            return Enum.TryParse(SensorType, out group) && IsVibration(group);
        }

        public static bool IsUltrasound(Sensor.SensorBusinessLogic.SensorGroups Group)
        {
            // Acoustic groups count as ultrasound too, so IsUltrasound is also true for acoustic
            // sensors.
            return Group == Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Basic
                || Group == Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Extended
                || Group == Sensor.SensorBusinessLogic.SensorGroups.Acoustic_Basic
                || Group == Sensor.SensorBusinessLogic.SensorGroups.Acoustic_Extended;
        }

        public static bool IsUltrasound(string SensorType)
        {
            Sensor.SensorBusinessLogic.SensorGroups group;
            return Enum.TryParse(SensorType, out group) && IsUltrasound(group);
        }
    }
}
