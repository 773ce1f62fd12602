using NAudio.Wave;

namespace UltraWave_Suite.CustomUIControls.TimeDomainPanel
{
    /// <summary>
    /// Creates NAudio WaveOut players; the callback strategy decides which thread the playback
    /// events arrive on.
    /// </summary>
    internal class WaveOutPlugin : IOutputDevicePlugin
    {
        public IWavePlayer CreateDevice(int latency, WaveCallbackStrategy wavCallbackStrategy, int selectedDeviceNumber)
        {
            // No device to open here: the stand-in output consumes the samples instead.
            if (!SilentWaveOut.WaveOutCanOpen)
                return new SilentWaveOut() { DesiredLatency = latency };
            switch (wavCallbackStrategy)
            {
                // Window callbacks need a message loop on the creating thread, so this player only
                // works when created from the UI thread.
                case WaveCallbackStrategy.NewWindow:
                    return new WaveOut(WaveCallbackInfo.NewWindow()) { DeviceNumber = selectedDeviceNumber, DesiredLatency = latency };

                case WaveCallbackStrategy.Event:
                    // The event model runs its own playback thread and needs no window or message
                    // loop.
                    return new WaveOutEvent() { DeviceNumber = selectedDeviceNumber, DesiredLatency = latency };

                default:
                    // Any other strategy falls back to function callbacks, which run on a driver
                    // thread.
                    return new WaveOut(WaveCallbackInfo.FunctionCallback()) { DeviceNumber = selectedDeviceNumber, DesiredLatency = latency };
            }
        }

        public string Name
        {
            get { return "WaveOut"; }
        }

        public bool IsAvailable
        {
            // Without an output device CreateDevice hands out the stand-in output, so playback is
            // always offered.
            get { return true; }
        }

        public int Priority
        {
            get { return 1; }
        }
    }
}
