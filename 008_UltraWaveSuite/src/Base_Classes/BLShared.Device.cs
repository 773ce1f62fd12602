/*
 * Adds one static, settable Device.PcInformation slot shared by all callers.
 */
namespace UltraWave_Suite.Base_Classes
{
    public static partial class BLShared
    {
        public static Device.PcInformation PcInformationFromDeviceDB { get; set; }
    }
}
