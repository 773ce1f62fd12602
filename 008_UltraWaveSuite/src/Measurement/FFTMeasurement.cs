/*
 * Holds one amplitude spectrum and produces it either by decoding a stored byte blob or by
 * computing it from a WAV stream. The data-reader and WaveFile constructors copy identifiers and
 * raw bytes, then ConstructFFTData turns the bytes into doubles and derives the length and the
 * Hz-per-bin spacing. BuildFFT instead runs ReadWaveFile, which parses the header, scales and
 * windows each sample and sets the sample rate, length and spacing. FftC2C then turns the samples
 * into magnitudes through the FFTW bindings, and only the bins under a sensor-dependent cut-off
 * are packed back into bytes. GetWindowwValue gives the same window shapes one index at a time.
 */
using System;
using System.IO;
using UltraWave_Suite.CustomUIControls;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Measurement
{
    public class FFTMeasurement
    {
        private int? _FFTID;
        private int? _MeasurementID, _CategoryID, _SampleRate, _NumberOfSamples;
        /// <summary>
        /// Serialized form of the spectrum, eight bytes per double.
        /// </summary>
        private byte[] _FFTByteData;
        private double[] _FFTData;
        UltraWave_Suite.SystemConfig.SysConfigBusinessLogic _ConfigManager = new UltraWave_Suite.SystemConfig.SysConfigBusinessLogic();

        /// <summary>
        /// Spectrum length; depending on the path it comes from the stored fft_length column, from
        /// half the sample count, from the WAV sample count, or from the full computed spectrum.
        /// </summary>
        private double m_length;
        /// <summary>
        /// Frequency spacing in Hz per bin, the sample rate divided by the sample count; 8000 Hz
        /// over 8000 samples gives 1 Hz per bin.
        /// </summary>
        private double m_pointsec;
        /// <summary>
        /// Window coefficients, one per sample, filled by Make_Window_Wave before ReadWaveFile
        /// applies them.
        /// </summary>
        private double[] fWindow;
        private const double m_lsbValue = 4.096;
        /// <summary>
        /// Last window type read from the system configuration by Make_Window_Wave.
        /// </summary>
        String sWindowType = String.Empty;
        /// <summary>
        /// Value reported by WindowType; only the constructors change it, so it stays RECTANGLE for
        /// an instance from the parameterless constructor even after BuildFFT.
        /// </summary>
        string _Window_Type = "RECTANGLE";

        /// <summary>
        /// Constructor is overload with FFT Data Reader
        /// </summary>
        /// <param name="_Reader"></param>
        public FFTMeasurement(System.Data.IDataReader _Reader)
        {
            // Any exception raised here, such as a failed conversion or cast, is rethrown as
            // SDTException carrying only the original message.
            try
            {
                // When fft_id is null the object is left empty: no spectrum data, a zero length
                // and the RECTANGLE window type.
                if (_Reader["fft_id"] != System.DBNull.Value)
                {
                    _FFTID = Convert.ToInt32(_Reader["fft_id"].ToString());
                    _MeasurementID = Convert.ToInt32(_Reader["mes_id"].ToString());
                    _CategoryID = Convert.ToInt32(_Reader["node_id"].ToString());
                    _SampleRate = Convert.ToInt32(_Reader["sample_rate"].ToString());
                    _NumberOfSamples = Convert.ToInt32(_Reader["noof_samples"].ToString());
                    _FFTByteData = (byte[])_Reader["fft_data"];
                    // A stored length of zero or less is replaced in ConstructFFTData by half the
                    // sample count.
                    m_length = Convert.ToInt32(_Reader["fft_length"].ToString());
                    _Window_Type = _Reader["fft_windows_type"].ToString();
                    
                    ConstructFFTData();
                }
            }
            catch (Exception ex)
            {
                throw new Base_Classes.SDTException(ex.Message, "MeasurementFFT", "FFTMeasurement(IDataReader _Reader)");
            }
        }
        public FFTMeasurement() { }

        /// <summary>
        /// m_length is still zero on this path, so ConstructFFTData always derives it as half of
        /// the wave file's sample count.
        /// </summary>
        public FFTMeasurement(byte[] fft_data,WaveFile waveFile,string fft_window)
        {
            _MeasurementID = waveFile.MeasurementID;
            _CategoryID = waveFile.CategoryID;
            _SampleRate = waveFile.SampleRate;
            _NumberOfSamples = waveFile.NumberOfSamples;
            _FFTByteData = fft_data;
            _Window_Type = fft_window;
            ConstructFFTData();
        }

        /// <summary>
        /// Returns the Neasurement ID for reference. 
        /// </summary>
        public int? MeasurementID
        {
            get { return _MeasurementID; }
            set { _MeasurementID = value; }
        }

        public int? SampleRate
        {
            get { return _SampleRate; }
        }

        public int? CategoryID
        {
            get { return _CategoryID; }
            set { _CategoryID = value; }
        }

        /// <summary>
        /// After BuildFFT this holds only the effective, cut-off part of the spectrum, while
        /// DataDouble keeps every bin.
        /// </summary>
        public byte[] FFTByteData
        {
            get { return _FFTByteData; }
        }

        public double[] DataDouble
        {
            get { return _FFTData; }
        }

        public double Length
        {
            get { return m_length; }
        }

        public double Pointsec
        {
            get { return m_pointsec; }
        }

        public string WindowType
        {
            get { return this._Window_Type; }
        }

		/// <summary>
		/// Reinterprets the blob as doubles in machine byte order, eight bytes each, so a
		/// 16384-byte blob becomes 2048 values. Both the sample rate and the sample count must be
		/// set, because the spacing is rate divided by count.
		/// </summary>
		private void ConstructFFTData()
		{
			_FFTData = new double[_FFTByteData.Length / (sizeof(double))];
			Buffer.BlockCopy(_FFTByteData, 0, _FFTData, 0, _FFTByteData.Length);

            if (m_length <= 0)
            {
                // Integer division: 4096 samples give 2048, and 4095 samples give 2047.
                m_length = Convert.ToInt32(this._NumberOfSamples) / 2;
            }
            m_pointsec = (double)SampleRate / Convert.ToInt32(_NumberOfSamples);
		}

        /// <summary>
        /// The steps must run in this order. ReadWaveFile sets m_pointsec, which
        /// GetFFTEffectiveLength needs, and the m_length it sets is then overwritten by the
        /// spectrum length. When the stream yields no samples, _FFTData becomes null and
        /// FFTByteData keeps its earlier contents.
        /// </summary>
        public void BuildFFT(Stream waveFileStream, bool isAccelero, double Sensivity, bool isManual)
        {
            try
            {
                double[] waveData = ReadWaveFile(waveFileStream, isAccelero, Sensivity, isManual);
                if (waveData.Length > 0)
                {
                    //Build FFT
                    _FFTData = FftC2C(waveData, true);

                    // From here Length reports the full spectrum, which is half the sample count,
                    // not the trimmed length saved in FFTByteData.
                    m_length = _FFTData.Length;

                    //CU200 & CU100 instruments have high frequency noise levels above 10 kHz,X-axis should display only the effective data.
                    int fftEffectiveLength = Math.Min(GetFFTEffectiveLength(isAccelero), _FFTData.Length);

                    //save the build FFT To buffer
                    _FFTByteData = new byte[fftEffectiveLength * (sizeof(double))];
                    // Only the first fftEffectiveLength doubles are copied; at 1 Hz per bin on a
                    // non-accelerometer reading that is 2500 bins.
                    Buffer.BlockCopy(_FFTData, 0, _FFTByteData, 0, _FFTByteData.Length);
                }
                else { _FFTData = null; }
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        /// <summary>
        /// Converts a frequency cut-off in Hz into a bin count by dividing by m_pointsec and
        /// truncating, so ReadWaveFile must have run first.
        /// </summary>
        private int GetFFTEffectiveLength(bool isAccelero)
        {
            if (isAccelero)
            {
                if (UltraWave_Suite.Base_Classes.BLShared.IsSDT340DataFolder)
                {
                    // The cut-off divided by Hz per bin gives the bin count; at 1 Hz per bin this
                    // is 10 000 bins. If the count exceeds the spectrum length, the caller caps it
                    // to that length.
                    return (int)(10000d / m_pointsec);
                }
                else
                {
                    // Other accelerometer data keeps 1000 Hz; at 0.5 Hz per bin that is 2000 bins.
                    return (int)(1000d / m_pointsec);
                }
            }
            else
            {
                // Non-accelerometer sensors keep 2500 Hz; at 2 Hz per bin that is 1250 bins.
                return (int)(2500d / m_pointsec);
            }
        }

        /// <summary>
        /// // read data from file .wave from a folder 
        /// </summary>
        private double[] ReadWaveFile(Stream waveFileStream, bool isAccelero, double Sensivity, bool isManual)
        {
            // Reads fixed offsets of a canonical RIFF WAV header: fmt chunk size at 16, channel
            // count at 22, sample rate at 24 and bits per sample at 34, with samples assumed to
            // start at byte 44. As side effects it sets _SampleRate, m_length, m_pointsec and
            // fWindow.
            Stream fstream = waveFileStream;
            // The reader is never disposed, so the caller's stream stays open and is left
            // positioned after the last sample read.
            BinaryReader osfread = new BinaryReader(fstream);

            fstream.Position = 16;
            int fmtChunkSize = osfread.ReadInt32();

            fstream.Position = 22;
            int numChannels = osfread.ReadInt16();

            fstream.Position = 24;
            _SampleRate = osfread.ReadInt32();

            fstream.Position = 34;
            double bitsPerSample = osfread.ReadInt16();

            //byte number of "fact" chunk
            int i = 0;
            // An 18-byte fmt chunk, which is the 16-byte format block plus a 2-byte extension
            // size, moves the data start from byte 44 to byte 46.
            if (fmtChunkSize == 18)
            {
                fstream.Position = 38;
                i = 2; // Stream position increased to 2 bytes if FACT chunk is present
            }

            //No of Data Points = ending position of filesteam - starting position of data chunk(position of data section)
            m_length = (int)(fstream.Length - 44 - i) / ((bitsPerSample / 8) * numChannels);

            fstream.Position = 44 + i;
            // Example: a 16044-byte, 16-bit mono file with a 16-byte fmt chunk gives (16044 - 44)
            // / (2 * 1) = 8000 samples; at 8000 Hz the spacing is then 1 Hz per bin.
            m_pointsec = _SampleRate.Value / m_length;

            // The window array is sized to the sample count first, because Make_Window_Wave writes
            // into fWindow rather than returning values.
            fWindow = new double[(int)m_length];
            Make_Window_Wave((int)m_length);

            double[] tempfft = new double[(int)m_length];
            double sensor_sensitivity = 1;
            if (!isManual)
            {
                // Sensivity is treated as decibels and turned into a linear factor, so 20 gives 10
                // and 0 gives 1; manual entries skip this step and divide by 1.
                sensor_sensitivity = Math.Pow(10, Sensivity / 20.0);
            }
            for (int j = 0; j < m_length; j++)
            {
                // Each value is read as a signed 16-bit integer, whatever channel count or bit
                // depth the header gave.
                double data = (double)osfread.ReadInt16();
                if (!isAccelero)
                { 
                    if (j == 0)
                    {
                        // For non-accelerometer data the first sample is forced to zero.
                        tempfft[j] = 0;
                    }
                    else
                    {
                        // The scaled, windowed value is squared: a full-scale 32767 with
                        // sensitivity 1 and window 1 gives about 2.048e6 before squaring and about
                        // 4.19e12 after.
                        tempfft[j] = Math.Pow(((data / 65535 * m_lsbValue / sensor_sensitivity * 1000000) * fWindow[j]), 2.0);
                    }
                }

                if (isAccelero)
                {
                    // Accelerometer values are scaled and windowed but not squared: 32767 with
                    // sensitivity 1 and window 1 gives about 2.048 / 0.1 = 20.48.
                    double sensitivity_short =  (data / 65535.0) * m_lsbValue / sensor_sensitivity * fWindow[j] / 0.1;

                    tempfft[j] = sensitivity_short;
                }
            }

            return tempfft;
        }

        /// <summary>
        ///  make an array of window by FFT windows type 
        /// </summary>
        private void Make_Window_Wave(int length)
        {
            // The window shape comes from the system configuration on every call, not from
            // _Window_Type or WindowType.
            sWindowType = UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.RetrieveFFTWindowType();

            // These windows divide by length - 1, so the first and last samples get the same
            // value, whereas GetWindowwValue divides by length.
            switch (sWindowType)
            {
                case "RECTANGLE":
                    for (int i = 0; i < length; i++) { fWindow[i] = 1; }
                    break;
                case "HANNING":
                    for (int i = 0; i < length; i++) { fWindow[i] = (0.5 - 0.5 * Math.Cos((2 * Math.PI * (i / (double)(length - 1))))); }
                    break;
                case "HAMMING":
                    for (int i = 0; i < length; i++) { fWindow[i] = (0.54 - 0.46 * Math.Cos((2 * Math.PI * (i / (double)(length - 1))))); }
                    break;
                // BLACKMAN and BLACKMAN-HARRIS share the same four-term coefficients.
                case "BLACKMAN":
                case "BLACKMAN-HARRIS":
                    for (int i = 0; i < length; i++)
                    {
                        fWindow[i] = (0.35875
                                                - 0.48829 * Math.Cos((2 * Math.PI * ((double)i / (length - 1))))
                                                + 0.14128 * Math.Cos((4 * Math.PI * ((double)i / (length - 1))))
                                                - 0.01168 * Math.Cos((6 * Math.PI * ((double)i / (length - 1)))));
                    }
                    break;
                // FLAT_TOP and RAISED_SIN share the same five-term coefficients; at the centre
                // they sum to about 4.64, so this window peaks above 1.
                case "FLAT_TOP":
                case "RAISED_SIN":
                    for (int i = 0; i < length; i++)
                    {
                        fWindow[i] = (1.0 - 1.93 * Math.Cos(2 * Math.PI * ((double)i / (length - 1)))
                                   + 1.29 * Math.Cos(4 * Math.PI * ((double)i / (length - 1)))
                                   - 0.388 * Math.Cos(6 * Math.PI * ((double)i / (length - 1)))
                                   + 0.028 * Math.Cos(8 * Math.PI * ((double)i / (length - 1)))
                                   );
                    }
                    break;
                case "TRIANGLE":
                    // The first half rises and the second half falls; for length 5 the values are
                    // 0, 0.5, 1, 0.5, 0.
                    for (int i = 0; i < (length / 2); i++) { fWindow[i] = 2 * ((double)i / (length - 1)); }
                    for (int i = (length / 2); i < length; i++) { fWindow[i] = 2 - 2 * ((double)i / (length - 1)); }
                    break;
                default:
                    // Any unlisted or empty type falls back to the Hanning shape.
                    for (int i = 0; i < length; i++) { fWindow[i] = (0.5 - 0.5 * Math.Cos((2 * Math.PI * (i / (double)(length - 1))))); }
                    break;
            }
        }

        /// <summary>
        ///  create window by window type
        /// </summary>
        /// <param name="sWindowType"></param>
        /// <param name="length"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static double GetWindowwValue(String sWindowType, int length, int index)
        {
            // Uses the same case names as Make_Window_Wave and also falls back to Hanning for an
            // unknown type, but because it divides by length the last index does not mirror the
            // first.
            switch (sWindowType)
            {
                case "RECTANGLE":
                    return 1;
                case "HANNING":
                    return (0.5 - 0.5 * Math.Cos((2 * Math.PI * (index / (double)length))));
                case "HAMMING":
                    return (0.54 - 0.46 * Math.Cos((2 * Math.PI * (index / (double)length))));
                case "BLACKMAN":
                case "BLACKMAN-HARRIS":
                    return (0.35875
                                            - 0.48829 * Math.Cos((2 * Math.PI * ((double)index / length)))
                                            + 0.14128 * Math.Cos((4 * Math.PI * ((double)index / length)))
                                            - 0.01168 * Math.Cos((6 * Math.PI * ((double)index / length))));
                case "FLAT_TOP":
                case "RAISED_SIN":
                    return (1.0 - 1.93 * Math.Cos(2 * Math.PI * (index / (double)length))
                               + 1.29 * Math.Cos(4 * Math.PI * (index / (double)length))
                               - 0.388 * Math.Cos(6 * Math.PI * (index / (double)length))
                               + 0.028 * Math.Cos(8 * Math.PI * (index / (double)length)));
                case "TRIANGLE":
                    double output = 2d * index / length;
                    // Example with length 4: indices 0 to 3 give 0, 0.5, 1, 0.5, since from the
                    // midpoint on the rising value is mirrored as 2 minus it.
                    if (index >= length / 2) output = 2 - output;
                    return output;
                default:
                    return (0.5 - 0.5 * Math.Cos((2 * Math.PI * (index / (double)length))));
            }
        }

        /// <summary>
        ///  Calulate the FFT by c2c process
        /// </summary>
        /// <param name="data">input data</param>
        /// <param name="real">data type of input signal = real </param>
        /// <returns></returns>
		public static double[] FftC2C(double[] data, bool real)
		{
			int xlen = data.Length;
			// A real signal is interleaved with zero imaginary parts, so ylen is twice xlen and
			// the transform covers xlen complex points.
			if (real)
				data = ToComplex(data);
			int ylen = data.Length;
			// The buffer is allocated by FFTW and serves as both input and output, so the
			// transform runs in place.
			IntPtr cdatai = UltraWave_Suite.CustomUIControls.FrequencyDomainPanel.fftw.malloc(ylen * (sizeof(double)));
            System.Runtime.InteropServices.Marshal.Copy(data, 0, cdatai, ylen);
			IntPtr p = UltraWave_Suite.CustomUIControls.FrequencyDomainPanel.fftw.dft_1d(ylen / 2, cdatai, cdatai,
				UltraWave_Suite.CustomUIControls.FrequencyDomainPanel.fftw_direction.Forward, UltraWave_Suite.CustomUIControls.FrequencyDomainPanel.fftw_flags.Estimate);
			UltraWave_Suite.CustomUIControls.FrequencyDomainPanel.fftw.execute(p);
			double[] output2 = new double[ylen];
            System.Runtime.InteropServices.Marshal.Copy(cdatai, output2, 0, ylen);
			// The plan and buffer are released and fftw cleanup is called on every call, so no
			// native memory outlives the method.
			UltraWave_Suite.CustomUIControls.FrequencyDomainPanel.fftw.destroy_plan(p);
			UltraWave_Suite.CustomUIControls.FrequencyDomainPanel.fftw.free(cdatai);
			UltraWave_Suite.CustomUIControls.FrequencyDomainPanel.fftw.cleanup();
			// k trims the loop bound by one for an odd sample count, so the loop stays inside
			// returner.
			int k = 0;
			if (xlen % 2 != 0)
				k = 1;
			// Holds one magnitude per bin for the first half of the spectrum: xlen = 8 gives ylen
			// = 16 and four values.
			double[] returner = new double[ylen / 4];
			int returnscounter = 0;
			// Each pair of values is a real and an imaginary part. The magnitude is doubled and
			// divided by data.Length / 2, which is xlen for real input. With xlen = 5 the bound is
			// (10 - 1) / 2 = 4, so i takes 0 and 2 and fills both slots of returner.
			for (int i = 0; i < (output2.Length - k) / 2; i += 2)
			{
                returner[returnscounter] = 2 * Math.Sqrt(Math.Abs(output2[i]) * Math.Abs(output2[i]) + Math.Abs(output2[i+1]) * Math.Abs(output2[i + 1])) / (data.Length / 2.0);
                returnscounter++;
			}
			if (xlen % 2 == 0)
			{
				// For an even sample count the last bin is written again with the factor of 2; with
				// xlen = 8 it reads output2[6] and output2[7] and stores into returner[3].
				returner[(xlen - 1) / 2] = 2 * Math.Sqrt(Math.Abs(output2[xlen - 2]) * Math.Abs(output2[xlen - 2])
                                                       +Math.Abs(output2[xlen - 2 + 1]) * Math.Abs(output2[xlen - 2 + 1])) / (data.Length / 2.0);
            }

            return returner;
		}

        /// <summary>
        /// Uses the layout re, im, re, im, with every imaginary slot left at the array default of
        /// zero, which is the complex input layout that FFTW expects.
        /// </summary>
        private static double[] ToComplex(double[] real)
		{
			int lenn = real.Length;
			double[] complex = new double[lenn * 2];
			for (int i = 0; i < lenn; i++)
			{
				complex[2 * i] = real[i];
			}
			return complex;
		}
    }
}
