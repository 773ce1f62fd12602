using System;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.SystemConfig;

namespace UltraWave_Suite.FFT
{
    /// <summary>
    /// Amplitude spectrum of a sampled signal (radix-2 FFT). The caller windows the samples with
    /// fWindow, pads them to a power of two and gets one amplitude per bin from 0 Hz to half the
    /// sample rate: a sine of amplitude A shows a peak of about A at its frequency.
    /// Frequencies are in kHz when IsUnitInkHz (sample rates above 20 kHz).
    /// </summary>
    public class FFT
    {
        private readonly int _Length;
        private readonly int _SampleRate;

        public FFT(int length, int sampleRate)
        {
            _Length = length;
            _SampleRate = sampleRate;
            p_sWindowType = SysConfigBusinessLogic.RetrieveFFTWindowType();
            IsUnitInkHz = sampleRate > 20000;
            MaxFrequency = IsUnitInkHz ? sampleRate / 2000.0 : sampleRate / 2.0;
        }

        /// <summary>Window type of the settings (RECTANGLE, HANNING…).</summary>
        public string p_sWindowType { get; set; }
        /// <summary>The window of the last Make_Window_Wave, one value per sample.</summary>
        public double[] fWindow { get; private set; }
        /// <summary>Half the sample rate, in Hz or kHz.</summary>
        public double MaxFrequency { get; set; }
        /// <summary>Number of bins of the last spectrum.</summary>
        public int XLength { get; private set; }
        /// <summary>Largest amplitude of the last spectrum; callers may reset it.</summary>
        public double MaxValue { get; set; }
        public bool IsUnitInkHz { get; private set; }

        /// <summary>
        /// Builds the window of the given type for the signal length.
        /// </summary>
        public void Make_Window_Wave(string windowType)
        {
            fWindow = new double[_Length];
            for (int i = 0; i < _Length; i++)
                fWindow[i] = FFTMeasurement.GetWindowwValue(windowType, _Length, i);
        }

        /// <summary>
        /// Transforms the windowed, zero-padded samples (length a power of two) and returns the
        /// amplitude of each bin up to half the sample rate. signalLength is the number of real
        /// samples in data; the window's gain over them is taken out.
        /// </summary>
        public double[] FFTDb(ref double[] data, int signalLength)
        {
            int n = data.Length;
            double[] re = (double[])data.Clone();
            double[] im = new double[n];
            Transform(re, im);

            double gain = 0;
            for (int i = 0; i < signalLength && i < n; i++)
                gain += (fWindow != null && i < fWindow.Length) ? fWindow[i] : 1.0;
            if (gain == 0)
                gain = signalLength > 0 ? signalLength : 1;

            XLength = n / 2;
            double[] result = new double[XLength];
            MaxValue = 0;
            for (int k = 0; k < XLength; k++)
            {
                double amplitude = Math.Sqrt(re[k] * re[k] + im[k] * im[k]) / gain;
                result[k] = k == 0 ? amplitude : 2 * amplitude;
                if (result[k] > MaxValue)
                    MaxValue = result[k];
            }
            return result;
        }

        /// <summary>
        /// In-place iterative radix-2 FFT.
        /// </summary>
        private static void Transform(double[] re, double[] im)
        {
            int n = re.Length;
            if ((n & (n - 1)) != 0)
                throw new ArgumentException("FFT length must be a power of two");
            for (int i = 1, j = 0; i < n; i++)
            {
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1)
                    j ^= bit;
                j ^= bit;
                if (i < j)
                {
                    double t = re[i]; re[i] = re[j]; re[j] = t;
                    t = im[i]; im[i] = im[j]; im[j] = t;
                }
            }
            for (int len = 2; len <= n; len <<= 1)
            {
                double angle = -2 * Math.PI / len;
                double wRe = Math.Cos(angle), wIm = Math.Sin(angle);
                for (int i = 0; i < n; i += len)
                {
                    double curRe = 1, curIm = 0;
                    for (int k = 0; k < len / 2; k++)
                    {
                        int a = i + k, b = i + k + len / 2;
                        double vRe = re[b] * curRe - im[b] * curIm;
                        double vIm = re[b] * curIm + im[b] * curRe;
                        re[b] = re[a] - vRe; im[b] = im[a] - vIm;
                        re[a] += vRe; im[a] += vIm;
                        double nextRe = curRe * wRe - curIm * wIm;
                        curIm = curRe * wIm + curIm * wRe;
                        curRe = nextRe;
                    }
                }
            }
        }
    }
}
