// Stand-in for the FFTW wrapper (fftw, fftw_plan, fftw_complexarray, fftw_direction, fftw_flags)
// that FrequencyDomainPanel.SavedCursors.cs and Measurement/FFTMeasurement.cs call. Plans keep FFTW's
// conventions (unscaled, forward sign -1, r2c gives n/2+1 bins, c2r takes them, interleaved
// re/im doubles); the transform itself is MathNet.Numerics' FFT.
using System;
using System.Numerics;
using System.Runtime.InteropServices;
using MathNet.Numerics.IntegralTransforms;

namespace UltraWave_Suite.CustomUIControls.FrequencyDomainPanel
{
    public enum fftw_direction
    {
        Forward = -1,
        Backward = 1
    }

    public enum fftw_flags : uint
    {
        Estimate = 1u << 6
    }

    /// <summary>FFTW's plain interface: buffers in unmanaged memory, plans as handles.</summary>
    public static class fftw
    {
        public static IntPtr malloc(int length) => Marshal.AllocHGlobal(length);

        public static void free(IntPtr block) => Marshal.FreeHGlobal(block);

        /// <summary>n complex values to n complex values.</summary>
        public static IntPtr dft_1d(int n, IntPtr input, IntPtr output, fftw_direction direction, fftw_flags flags)
            => Plan(() => Marshal.Copy(Dft.Transform(Read(input, 2 * n), n, direction), 0, output, 2 * n));

        /// <summary>n real values to the n/2+1 complex values of their spectrum's first half.</summary>
        public static IntPtr dft_r2c_1d(int n, IntPtr input, IntPtr output, fftw_flags flags)
            => Plan(() =>
            {
                double[] real = Read(input, n), c = new double[2 * n];
                for (int i = 0; i < n; i++) c[2 * i] = real[i];
                Marshal.Copy(Dft.Transform(c, n, fftw_direction.Forward), 0, output, 2 * (n / 2 + 1));
            });

        /// <summary>The n/2+1 complex values of a Hermitian spectrum to n real values (backward, unscaled).</summary>
        public static IntPtr dft_c2r_1d(int n, IntPtr input, IntPtr output, fftw_flags flags)
            => Plan(() =>
            {
                double[] half = Read(input, 2 * (n / 2 + 1)), c = new double[2 * n], real = new double[n];
                for (int k = 0; k < n; k++)
                {
                    int j = k <= n / 2 ? k : n - k;
                    c[2 * k] = half[2 * j];
                    c[2 * k + 1] = k <= n / 2 ? half[2 * j + 1] : -half[2 * j + 1];
                }
                double[] t = Dft.Transform(c, n, fftw_direction.Backward);
                for (int i = 0; i < n; i++) real[i] = t[2 * i];
                Marshal.Copy(real, 0, output, n);
            });

        public static void execute(IntPtr plan) => ((Action)GCHandle.FromIntPtr(plan).Target)();

        public static void destroy_plan(IntPtr plan) => GCHandle.FromIntPtr(plan).Free();

        /// <summary>FFTW frees its planner's accumulated data here; these plans keep none beyond their handles.</summary>
        public static void cleanup()
        {
        }

        static IntPtr Plan(Action run) => GCHandle.ToIntPtr(GCHandle.Alloc(run));

        static double[] Read(IntPtr block, int count)
        {
            var a = new double[count];
            Marshal.Copy(block, a, 0, count);
            return a;
        }
    }

    /// <summary>Complex values (interleaved re/im) held for the object interface.</summary>
    public class fftw_complexarray
    {
        internal readonly double[] Data;

        public fftw_complexarray(double[] data)
        {
            Data = (double[])data.Clone();
        }

        public double[] GetData_Double() => (double[])Data.Clone();
    }

    public class fftw_plan
    {
        readonly Action run;

        fftw_plan(Action run)
        {
            this.run = run;
        }

        public static fftw_plan dft_1d(int n, fftw_complexarray input, fftw_complexarray output, fftw_direction direction, fftw_flags flags)
            => new fftw_plan(() => Array.Copy(Dft.Transform(input.Data, n, direction), output.Data, 2 * n));

        public void Execute() => run();
    }

    static class Dft
    {
        /// <summary>The unscaled DFT of n interleaved complex values, with FFTW's sign for the direction.</summary>
        internal static double[] Transform(double[] interleaved, int n, fftw_direction direction)
        {
            var x = new Complex[n];
            for (int i = 0; i < n; i++) x[i] = new Complex(interleaved[2 * i], interleaved[2 * i + 1]);
            if (direction == fftw_direction.Forward) Fourier.Forward(x, FourierOptions.NoScaling);
            else Fourier.Inverse(x, FourierOptions.NoScaling);
            var result = new double[2 * n];
            for (int i = 0; i < n; i++)
            {
                result[2 * i] = x[i].Real;
                result[2 * i + 1] = x[i].Imaginary;
            }
            return result;
        }
    }
}
