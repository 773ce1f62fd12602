/*
 * Declares the contract for audio outputs and supplies playback helpers built on NAudio. The Init
 * extension wraps a sample provider in CursorSampleProvider. That wrapper forwards each read and
 * reports the per-channel sample count to a callback, so a cursor can follow playback.
 * SilentWaveOut is used when WaveOutCanOpen is false. Play starts a background thread that reads
 * blocks from the source and sleeps to keep pace with real time. Pause and Stop change a volatile
 * state that the thread polls. When the thread ends it raises PlaybackStopped, posted to the
 * SynchronizationContext captured at construction when there is one.
 */
using System;
using System.Diagnostics;
using System.Threading;
using NAudio.Wave;

namespace UltraWave_Suite.CustomUIControls.TimeDomainPanel
{
    /// <summary>
    /// A kind of audio output the time-domain panel can play through; the panel finds every
    /// implementation by reflection and picks one by Name.
    /// </summary>
    internal interface IOutputDevicePlugin
    {
        IWavePlayer CreateDevice(int latency, WaveCallbackStrategy wavCallbackStrategy, int selectedDeviceNumber);

        string Name { get; }

        bool IsAvailable { get; }

        int Priority { get; }
    }

    /// <summary>
    /// Called while playing with the number of samples (per channel) just handed to the output.
    /// </summary>
    public delegate void CursorRepositionDelegate(double samplesRead);

    internal static class WavePlayerExtensions
    {
        /// <summary>
        /// Plays the samples and reports each block read to the cursor delegate.
        /// </summary>
        public static void Init(this IWavePlayer player, ISampleProvider sampleProvider, CursorRepositionDelegate cursorReposition, bool convertTo16Bit)
        {
            // NAudio's Init overload for sample providers does the conversion to a wave provider,
            // to 16-bit when convertTo16Bit is set. The wrapper only observes reads.
            player.Init(new CursorSampleProvider(sampleProvider, cursorReposition), convertTo16Bit);
        }

        private class CursorSampleProvider : ISampleProvider
        {
            private readonly ISampleProvider m_Source;
            private readonly CursorRepositionDelegate m_CursorReposition;

            public CursorSampleProvider(ISampleProvider source, CursorRepositionDelegate cursorReposition)
            {
                m_Source = source;
                m_CursorReposition = cursorReposition;
            }

            public WaveFormat WaveFormat
            {
                get { return m_Source.WaveFormat; }
            }

            public int Read(float[] buffer, int offset, int count)
            {
                int read = m_Source.Read(buffer, offset, count);
                // A read of zero, at end of data, is not reported.
                if (read > 0 && m_CursorReposition != null)
                {
                    // read counts float samples over all channels, so it is divided by the channel
                    // count: 4410 stereo samples report 2205. The callback runs on the thread
                    // doing the read.
                    m_CursorReposition((double)read / m_Source.WaveFormat.Channels);
                }
                return read;
            }
        }
    }

    /// <summary>
    /// The output used where no sound device can be opened (no WaveOut device, or no winmm under
    /// Mono): it consumes the samples in real time without sounding them and raises
    /// PlaybackStopped at the end or on Stop, on the creating thread's context.
    /// </summary>
    internal class SilentWaveOut : IWavePlayer
    {
        private readonly SynchronizationContext m_Context = SynchronizationContext.Current;
        private IWaveProvider m_Source;
        private Thread m_Thread;
        /// <summary>
        /// Volatile because Play, Pause and Stop write it on the caller's thread while the playback
        /// thread reads it.
        /// </summary>
        private volatile PlaybackState m_State = PlaybackState.Stopped;

        /// <summary>True when NAudio's WaveOut has a device to open here.</summary>
        public static bool WaveOutCanOpen
        {
            get
            {
                try
                {
                    // DeviceCount calls into winmm. A missing DLL or entry point is reported as
                    // false instead of thrown.
                    return WaveOut.DeviceCount > 0;
                }
                catch (DllNotFoundException)
                {
                    return false;
                }
                catch (EntryPointNotFoundException)
                {
                    return false;
                }
            }
        }

        /// <summary>Milliseconds of samples taken per read.</summary>
        public int DesiredLatency { get; set; } = 200;

        public float Volume { get; set; } = 1f;

        public PlaybackState PlaybackState
        {
            get { return m_State; }
        }

        public event EventHandler<StoppedEventArgs> PlaybackStopped;

        public void Init(IWaveProvider waveProvider)
        {
            m_Source = waveProvider;
        }

        public void Play()
        {
            if (m_Source == null)
            {
                throw new InvalidOperationException("Must call Init first");
            }
            // From Stopped a new thread is started. From Paused only the state changes, and the
            // running thread resumes.
            if (m_State == PlaybackState.Stopped)
            {
                m_State = PlaybackState.Playing;
                m_Thread = new Thread(PlaybackThread) { IsBackground = true };
                m_Thread.Start();
            }
            else
            {
                m_State = PlaybackState.Playing;
            }
        }

        public void Pause()
        {
            if (m_State == PlaybackState.Playing)
            {
                m_State = PlaybackState.Paused;
            }
        }

        public void Stop()
        {
            m_State = PlaybackState.Stopped;
            // Stop waits for the thread to see the new state, which can take up to one sleep. It
            // skips the join when called on the playback thread itself, which would otherwise wait
            // on itself. Post does not wait, so joining on the context's thread cannot block on
            // the handler.
            if (m_Thread != null && m_Thread != Thread.CurrentThread)
            {
                m_Thread.Join();
            }
        }

        public void Dispose()
        {
            // Dispose only stops; the source is not disposed here.
            Stop();
        }

        private void PlaybackThread()
        {
            Exception error = null;
            try
            {
                WaveFormat format = m_Source.WaveFormat;
                // Example: at 44100 Hz, 16-bit stereo, AverageBytesPerSecond is 176400 and
                // BlockAlign is 4. With latency 200 this gives 176 * 100 = 17600, rounded down to
                // whole blocks, so 17600 bytes, about 100 ms. The Max keeps at least one block.
                int blockBytes = Math.Max(format.BlockAlign, format.AverageBytesPerSecond / 1000 * Math.Max(DesiredLatency / 2, 10) / format.BlockAlign * format.BlockAlign);
                byte[] buffer = new byte[blockBytes];
                Stopwatch clock = new Stopwatch();
                double playedMs = 0;
                while (m_State != PlaybackState.Stopped)
                {
                    if (m_State == PlaybackState.Paused)
                    {
                        // The clock stops while paused, so the pause is not counted against
                        // playedMs.
                        clock.Stop();
                        Thread.Sleep(10);
                        continue;
                    }
                    clock.Start();
                    int read = m_Source.Read(buffer, 0, buffer.Length);
                    if (read == 0)
                    {
                        // A read of zero ends the source; the loop exits and PlaybackStopped is
                        // raised.
                        break;
                    }
                    playedMs += read * 1000.0 / format.AverageBytesPerSecond;
                    // playedMs is the audio time read so far, and wait is how far that runs ahead
                    // of real time. The first 17600-byte block adds 99.77 ms, so the thread sleeps
                    // about 99 ms.
                    int wait = (int)(playedMs - clock.ElapsedMilliseconds);
                    if (wait > 0)
                    {
                        Thread.Sleep(wait);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors do not escape the thread; they are passed to the handler in
                // StoppedEventArgs.
                error = ex;
            }
            // Resetting to Stopped lets a later Play start a new thread.
            m_State = PlaybackState.Stopped;
            // The handler is copied first, so an unsubscribe after the check cannot leave a null
            // to call.
            EventHandler<StoppedEventArgs> handler = PlaybackStopped;
            if (handler != null)
            {
                if (m_Context == null)
                {
                    handler(this, new StoppedEventArgs(error));
                }
                else
                {
                    m_Context.Post(state => handler(this, new StoppedEventArgs(error)), null);
                }
            }
        }
    }
}
