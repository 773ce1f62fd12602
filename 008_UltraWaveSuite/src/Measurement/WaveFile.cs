/*
 * Holds one mono PCM wave recording and its database identifiers. The samples are kept either as
 * raw headerless PCM bytes or as FLAC bytes, alongside an in-memory WAV stream with a 44-byte
 * header. Every loading path sets SampleRate and BitsPerSample before the stream is built, because
 * ConstructWaveFileStream needs both to write that header. The file and stream paths then call
 * Compress, which swaps the raw bytes for FLAC when the format allows. CalcIndicators walks the
 * stream's sample region to compute RMS, quarter-second max RMS, peak and, for non-ultrasonic
 * data, an RMS velocity from a four-section IIR filter whose state lives in instance arrays.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using System.Xml.Serialization;
using UltraWave_Suite.DataReaderExtensions;
using Infragistics.Win.UltraWinTree;
using GARRALIA.SharedClasses;
using Wav2Flac;
using System.Runtime.ExceptionServices;

namespace UltraWave_Suite.Measurement
{
    /// <summary>
    /// Instances move between three representations: _WaveFileData (PCM without header), flacData,
    /// and _WaveFileStream (header plus PCM). After a successful Compress only flacData is kept,
    /// and the stream is rebuilt from whichever byte array is present.
    /// </summary>
    public class WaveFile
      : ICloneable
    {
        public WaveFile()
        {
        }

        public object Clone()
        {
            // The copy is shallow, so clones share the same byte arrays, stream object and filter
            // coefficient and state arrays. Closing or filtering through one clone affects the
            // others.
            return this.MemberwiseClone();
        }

        public WaveFile(IDataReader _Reader)
        {
            try
            {
                // When wave_id is DBNull, no field is set and the object stays empty with all
                // nullable values null.
                if (_Reader["wave_id"] != DBNull.Value)
                {
                    // Only wave_id is checked for DBNull. A DBNull in another numeric column
                    // becomes an empty string through ToString, Convert.ToInt32 throws, and the
                    // catch below rewraps the error.
                    _WaveFileID = Convert.ToInt32(_Reader["wave_id"].ToString());
                    _MeasurementID = Convert.ToInt32(_Reader["mes_id"].ToString());
                    _CategoryID = Convert.ToInt32(_Reader["node_id"].ToString());
                    _WaveFileName = _Reader["wave_name"].ToString();
                    _SampleRate = Convert.ToInt32(_Reader["sample_rate"].ToString());
                    _NumberOfSamples = Convert.ToInt32(_Reader["noof_samples"].ToString());
                    _BitsPerSample = Convert.ToInt32(_Reader["bits_persample"].ToString());
                    // Without a wave_data column only the metadata is loaded, and no stream is
                    // built here.
                    if (_Reader.HasColumn("wave_data"))
                    {
                        // The compressed flag decides which field receives the blob.
                        // ConstructWaveFileStream then either writes a header in front of raw PCM
                        // or decodes the FLAC bytes.
                        if (Convert.ToBoolean(_Reader["compressed"]))
                            flacData = (byte[])_Reader["wave_data"];
                        else
                            _WaveFileData = (byte[])_Reader["wave_data"];
                        ConstructWaveFileStream();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure is rethrown as GARRALIAException with only the message kept. The
                // original exception type and stack are lost.
                throw new GARRALIAException(ex.Message, "MeasurementDataAccess", "GetWaveFile(int MeasurementID, int CategoryID, bool RetrieveWaveFileData)");
            }
        }

        /// <summary>
        /// This constructor creates a Wave File object and populates it from a stream data
        /// </summary>
        /// <param name="WaveFileStream">Wave File Stream</param>
        public WaveFile(Stream WaveFileStream, string WaveFileName, int CategoryID)
        {
            _WaveFileName = WaveFileName;
            _CategoryID = CategoryID;
            // FillWaveFileParameters closes the caller's stream when it finishes, so the stream
            // cannot be reused afterwards.
            FillWaveFileParameters(WaveFileStream);
        }
        /// <summary>
        /// This Constructor will create WaveFile object and populates it from given
        /// wave file from hard disk
        /// </summary>
        /// <param name="FilePath">Wave File Path</param>
        /// <param name="CategoryID">Category ; Master Unit , Side 1, Side 2 ..etc</param>
        public WaveFile(string FilePath, int CategoryID)
        {
            _WaveFileName = Path.GetFileName(FilePath);
            _CategoryID = CategoryID;

            // The file stream is closed inside FillWaveFileParameters, not here.
            FileStream _fStream = new FileStream(FilePath, FileMode.Open, FileAccess.Read);

            FillWaveFileParameters(_fStream);
        }

        /// <summary>
        /// This Constructor will create WaveFile object and populates it from given
        /// wave file byte stream
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="bitsPerSample">Number of Bits per Sample</param>
        /// <param name="sampleRate">SamplingRate</param>
        /// <param name="CategoryID">Side1, side2, M, sp1 ..</param>
        public WaveFile(Byte[] Data, int bitsPerSample, int sampleRate, int CategoryID, bool IsCompressed)
        {
            // NumberOfSamples is not set on this path, so CalcIndicators, which needs it, fails
            // until a caller assigns it.
            _CategoryID = CategoryID;
            BitsPerSample = bitsPerSample;
            SampleRate = sampleRate;
            if(IsCompressed)
                this.flacData = Data;
            else
                this._WaveFileData = Data;
            // The format fields must be assigned before this call, otherwise
            // ConstructWaveFileStream returns without building a stream.
            ConstructWaveFileStream();
        }
        
        #region Data
        private int? _WaveFileID;
        private int? _MeasurementID;
        private int? _CategoryID;
        private string _WaveFileName;
        /// <summary>
        /// Holds PCM sample bytes without a header, except briefly inside FillWaveFileParameters
        /// and ModifyWaveFileStream, where the full header-plus-data bytes are placed here so that
        /// Compress's null check passes.
        /// </summary>
        private Byte[] _WaveFileData;
        /// <summary>
        /// FLAC-encoded samples. When this is set and _WaveFileData is null, the stream is produced
        /// by decoding.
        /// </summary>
        private Byte[] flacData;

        private FFTMeasurement _FFTMeasurement;

        private int? _SampleRate;
        private int? _NumberOfSamples;
        private int? _BitsPerSample = null;
        private int? _ChunkLength = null;
        /// <summary>
        /// Full WAV image whose first 44 bytes are the header. CalcIndicators, ModifyWaveFileStream
        /// and Compress all read it directly, so it must exist before they run.
        /// </summary>
        private Stream _WaveFileStream;
        #endregion
        #region Properties
        public int? WaveFileID
        {
            set { _WaveFileID = value; }
            get { return _WaveFileID; }
        }
        public int? MeasurementID
        {
            set { _MeasurementID = value; }
            get { return _MeasurementID; }
        }

        public int? CategoryID
        {
            set { _CategoryID = value; }
            get { return _CategoryID; }
        }
        public string WaveFileName
        {
            set { _WaveFileName = value; }
            get { return _WaveFileName; }
        }
        public Byte[] WaveFileData
        {
            set { _WaveFileData = value; }
            get { return _WaveFileData; }
        }
        public Byte[] FlacData
        {
            set { flacData = value; }
            get { return flacData; }
        }
        /// <summary>
        /// Drops both sample arrays but leaves the stream, so WaveFileStream still returns the
        /// existing stream.
        /// </summary>
        public void ClearWaveData()
        {
            _WaveFileData = null;
            flacData = null;
        }
        public int? SampleRate
        {
            set { _SampleRate = value; }
            get { return _SampleRate; }
        }

        public int? NumberOfSamples
        {
            set { _NumberOfSamples = value; }
            get { return _NumberOfSamples; }
        }

        public int? BitsPerSample
        {
            get { return _BitsPerSample; }
            set { _BitsPerSample = value; }
        }

        /// <summary>
        /// Write-only, and nothing in this class reads _ChunkLength.
        /// </summary>
        public int? ChunkLength
        {
            set { _ChunkLength = value; }
        }

        /// <summary>
        /// Lifted integer division truncates. For example, 96000 samples at 32000 gives 3, and
        /// 50000 at 32000 gives 1. A null or non-positive rate gives 0, and a null sample count
        /// gives null.
        /// </summary>
        public int? WaveRecordTime
        {
            get
            {
                if (_SampleRate > 0)
                {
                    return _NumberOfSamples / _SampleRate;
                }
                return 0;
            }
        }
        /// <summary>
        /// Besides being 16-bit, a recording must have one of these rates to be FLAC-encoded. Any
        /// other rate keeps raw PCM.
        /// </summary>
        private static readonly int[] supportedFlacSamplerates = { 8000, 16000, 22050, 24000, 32000, 44100, 48000, 96000 };

        private bool IsFlacPossible()
        {
            // The && evaluates the 16-bit test first, so _SampleRate.Value is reached only for
            // 16-bit data. Compress also rejects a null rate before calling this.
            return BitsPerSample == 16 && supportedFlacSamplerates.Contains(_SampleRate.Value);
        }

        /// <summary>
        /// Returns true only after it has replaced _WaveFileData with FLAC bytes. Any false return
        /// leaves _WaveFileData untouched, except that an exception also clears flacData, so
        /// callers can fall back to raw PCM.
        /// </summary>
        public bool Compress()
        {
            
            try
            {
                if (this._WaveFileData == null || this._WaveFileStream == null || this._SampleRate == null)
                    return false;
                if(!IsFlacPossible())
                {
                    return false;
                }
                // The stream is often positioned at its end after being written, so it is rewound
                // for WavReader to parse the header.
                this._WaveFileStream.Position = 0;
                using (Stream outStream = new MemoryStream())
                {
                    using (var reader = new WavReader(this._WaveFileStream))
                    {
                        // NumberOfSamples.Value throws when null. That exception is caught below
                        // and turns into a false return.
                        using (var writer = new FlacWriter(outStream, reader.BitDepth, reader.Channels, reader.SampleRate, this.NumberOfSamples.Value))
                        {
                            byte[] buffer = new byte[reader.Bitrate / 8];
                            int read;
                            // Copies the PCM stream in chunks until Read returns 0. The final
                            // zero-length chunk is still passed to Write.
                            do
                            {
                                read = reader.InputStream.Read(buffer, 0, buffer.Length);
                                writer.Write(buffer, 0, read);
                            } while (read > 0);
                        }
                        // The FLAC output is copied into a new array, because the MemoryStream is
                        // disposed when the using block ends.
                        this.flacData = new byte[outStream.Length];
                        outStream.Position = 0;
                        outStream.Read(this.flacData, 0, (int)outStream.Length);
                        // From here on flacData is the only sample source, and
                        // ConstructWaveFileStream would decode it.
                        this._WaveFileData = null;
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                flacData = null;
                Log.Instance.LogMsg(exc.Message, Log.Level.Error);
                return false;
            }
        }

        /// <summary>
        /// Fixed scale factor that CalcIndicators applies to raw sample counts before the gain
        /// correction.
        /// </summary>
        private const double m_lsbValue = 6.250095368886855e-05;
        /// <summary>
        /// Plain double, unlike the other indicators, so RMSVelocity is never null.
        /// </summary>
        private double _rmsVelocity;
        /// <summary>
        /// Wave File stream
        ///  This is separate data from _WaveFileData as with _WaveFileStream
        ///  the deivce wave file header and data will be merged toegther
        ///  while _WaveFileData contains wave file data only.
        /// </summary>
        [XmlIgnore]
        public Stream WaveFileStream
        {
            get
            {
                // Built lazily from whichever byte array is present. It stays null when neither is
                // set or when a format field is missing.
                if (_WaveFileStream == null)
                {
                    ConstructWaveFileStream();
                }
                return _WaveFileStream;
            }
            set { _WaveFileStream = value; }
        }

        /// <summary>
        /// FFT data
        /// </summary>
        [XmlIgnore]
        public FFTMeasurement FFTData
        {
            get { return _FFTMeasurement; }
            set { _FFTMeasurement = value; }
        }

        /// <summary>
        /// Replaces the samples of the current stream with values from YValues, keeps the old
        /// header, and then re-runs the compress-or-strip step. amplification is a gain in dB, and
        /// null is treated as 0.
        /// </summary>
        public void ModifyWaveFileStream(float[] YValues, bool isUltrasound, bool isManual, double? amplification)
        {
            // Accepts only a stream of exactly 44 header bytes plus two bytes per value,
            // optionally followed by two extra bytes. For example, 1000 values need a length of
            // 2044 or 2046. Any other length returns silently. _WaveFileStream must not be null
            // here.
            if ((YValues.Length * 2 + 44 != _WaveFileStream.Length) && (YValues.Length * 2 + 44 + 2 != _WaveFileStream.Length))
            {
                return;
            }

            Stream outStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(outStream);

            Stream str = _WaveFileStream;
            BinaryReader reader = new BinaryReader(str);
            str.Position = 0;
            byte[] wavHeader = new byte[44];
            str.Position = 0;
            str.Read(wavHeader, 0, 44);
            // The header is copied unchanged, so its size and data-length fields keep their old
            // values.
            outStream.Write(wavHeader, 0, 44);            int start = 0;
            // When FLAC data is present, the first value is skipped and one fewer sample is
            // written.
            if (flacData != null)
                start = 1;
            for (int j = start; j < YValues.Length; j++)
            {
                if (isManual) //Manual VI in counts
                {
                    // Convert.ToInt16 rounds to the nearest integer, and a value outside the Int16
                    // range throws OverflowException, which leaves the object unchanged.
                    writer.Write(Convert.ToInt16(YValues[j]));
                }
                else if (isUltrasound) //Let's convert volts to pascal
                {
                    // Example: with amplification 0 a value of 100000 becomes round(100000 * 65535
                    // / 5000000), which is 1311.
                    writer.Write(Convert.ToInt16(Math.Round(YValues[j] * 65535 * Math.Pow(10, Convert.ToDouble(amplification) / 20) / 5000000)));
                }
                else //Manual VI in m/s²
                {
                    // Example: with amplification 0 a value of 1 becomes 65535 * 0.1 / 5, which is
                    // 1310.7 and is rounded by Convert.ToInt16 to 1311.
                    writer.Write(Convert.ToInt16(YValues[j] * 65535 * Math.Pow(10, Convert.ToDouble(amplification) / 20) * 0.1 / 5));
                }
            }
            _WaveFileStream = outStream;
            byte[] data = new byte[outStream.Length];
            outStream.Position = 0;
            outStream.Read(data, 0, (int)outStream.Length);
            // Full bytes including the header go into _WaveFileData so that Compress's null check
            // passes. Compress itself reads from the new stream.
            _WaveFileData = data;
            if(!Compress())
            {
                // When compression is not possible, the 44-byte header is removed so _WaveFileData
                // is again headerless PCM for ConstructWaveFileStream.
                byte[] data2 = new byte[outStream.Length - 44];
                outStream.Position = 44;
                outStream.Read(data2, 0, (int)outStream.Length - 44);
                _WaveFileData = data2;

            }
        }

        /// <summary>
        /// This method Fills WaveFile object Parameters from wave file Stream
        /// </summary>
        /// <param name="_fStream">Wave File Stream</param>
        private void FillWaveFileParameters(Stream _fStream)
        {
            // Despite its name, channels receives the bits-per-sample value read at offset 34.
            int channels = 1;
            BinaryReader _binReader = new BinaryReader(_fStream);
            _fStream.Position = 24; // Sampling Rate position
            _SampleRate = _binReader.ReadInt32();

            _fStream.Position = 34; // Number of Bits per sample position
            channels = Convert.ToInt32(_binReader.ReadInt16());
            _BitsPerSample = channels;

            //Number of Samples = ( File Stream Length - 44) / ( bits per sample /8 )
            _NumberOfSamples = Convert.ToInt32((_fStream.Length - 44) / (channels / 8));

            byte[] bWaveData = new byte[_fStream.Length];
            _fStream.Position = 0;
            _fStream.Read(bWaveData, 0, (int)_fStream.Length);
            // The whole file, header included, is copied into a private MemoryStream so the
            // caller's stream can be closed. Compress rewinds this copy before reading.
            _WaveFileStream = new MemoryStream();
            _WaveFileStream.Write(bWaveData, 0, bWaveData.Length);
            _WaveFileData = bWaveData;
            if(!Compress())
            {
                // Compression did not happen, so the header is cut off to keep _WaveFileData as
                // PCM only, matching what ConstructWaveFileStream expects.
                byte[] data = new byte[_fStream.Length - 44];
                _fStream.Position = 44;
                _fStream.Read(data, 0, (int)_fStream.Length - 44);
                _WaveFileData = data;

            }
            _binReader.Close();
            _fStream.Close();
        }

        /// <summary>
        /// This method checks whether Wave file contains proper data or not
        /// </summary>
        /// <returns>Returns true / false</returns>
        public bool IsValid()
        {
            // The file counts as valid only when the stream exists, the channel field is 1, the
            // computed sample count is positive, and every sample can be read without an
            // exception.
            bool IsFileValid = true;

            BinaryReader binReader = null;
            try
            {
                // 1 Mono, 2 Stereo
                if (WaveFileStream != null)
                {
                    if (_WaveFileStream != null)
                        _WaveFileStream.Position = 0;
                    binReader = new BinaryReader(WaveFileStream);


                    //Check for Mono Channel..
                    _WaveFileStream.Position = 22;  // mono channel position
                    int MonoChannel = binReader.ReadInt16();

                    if (MonoChannel == 1)
                    {
                        _WaveFileStream.Position = 34;
                        double _bithsPerSample = binReader.ReadInt16();
                        // Example: 16 bits per sample and a length of 2044 gives (2044 - 44) / 2,
                        // which is 1000 samples.
                        double _noOfSamples = ((int)_WaveFileStream.Length - 44) / ((_bithsPerSample / 8) * MonoChannel);
                        if (_noOfSamples > 0)
                        {
                            // Each value is read and discarded. The loop only proves the data can
                            // be read, because running past the end throws EndOfStreamException,
                            // which the catch turns into false.
                            for (int i = 0; i < _noOfSamples; i++)
                            {
                                int channelcl = Convert.ToInt32(binReader.ReadInt16());
                            }
                        }
                        else
                        {
                            IsFileValid = false;
                        }
                    }
                    else
                    {
                        IsFileValid = false;
                    }
                }
                else
                {
                    IsFileValid = false;
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.ToString(), Log.Level.Error);
                IsFileValid = false;
            }
            finally
            {
            }
            return IsFileValid;
        }

        /// <summary>
        /// This method creates a Stream from a byte stream that contains wave file data
        /// </summary>
        void ConstructWaveFileStream()
        {
            // Both format fields go into the header, so nothing is built until they are known. The
            // existing stream, if any, is left as it is.
            if (this.BitsPerSample == null || this.SampleRate == null)
            {
                return;
            }

            // Raw PCM takes priority over FLAC when both arrays are set.
            if (_WaveFileData != null)
            {
                _WaveFileStream = new MemoryStream();
                BinaryWriter wrtr = new BinaryWriter(_WaveFileStream);
                wrtr.Write(new char[4] { 'R', 'I', 'F', 'F' });                // 00-03: RIFF Header
                wrtr.Write(_WaveFileData.Length + 44);                              // 04-07: Size
                wrtr.Write(new char[8] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' }); // 08-15: WAVE fmt + space (null)
                wrtr.Write(16);                                                     // 16-19: Fmt Chunk size (16)
                wrtr.Write((short)1);                                               // 20-21: AudioFormat
                wrtr.Write((short)1);                                               // 22-23: NumChannels
                wrtr.Write(Convert.ToInt32(this.SampleRate));                       // 24-27: SampleRate
                // Example: 8000 Hz at 16 bits gives a byte rate of 8000 * 2 * 1, which is 16000.
                wrtr.Write((this.SampleRate * (this.BitsPerSample / 8) * 1).Value); // 28-31: ByteRate (SampleRate * (bPS / 8) * numChannels)
                wrtr.Write((short)((this.BitsPerSample / 8)));            // 32-33: BlockAlign (bPS / 8 * numChannels)
                wrtr.Write((short)this.BitsPerSample);                              // 34-35: BitsPerSample
                wrtr.Write(new char[4] { 'd', 'a', 't', 'a' });                     // 36-39: Data Constant
                wrtr.Write(_WaveFileData.Length);                                   // 40-43:Data Length
                // The stream is left positioned at its end. Readers set Position themselves before
                // reading.
                _WaveFileStream.Write(_WaveFileData, 0, _WaveFileData.Length);
            }
            else if(flacData != null)
            {
                //make wav
                _WaveFileStream = new MemoryStream();
                using (var writer = new WavWriter(_WaveFileStream))
                {
                    // The FLAC bytes are decoded through the WAV writer into _WaveFileStream,
                    // which produces the header and samples.
                    using (var flacReader = new FlacReader(flacData, writer))
                        flacReader.Process();
                }
            }
        }
        public enum SaveFileType
        {
            Text,
            Raw,
            Json
        }
        /// <summary>
        /// Must run after the stream and NumberOfSamples are set. The cast of _NumberOfSamples
        /// throws InvalidOperationException when it is null. Results are exposed through RMS,
        /// MaxRMS, Peak and RMSVelocity.
        /// </summary>
        public void CalcIndicators(bool IsUltraSonic, double? amplification, bool acc_filter_10k)
        {
            
            _rms = 0;
            _rmsVelocity = 0;
            _peak = 0;
            _maxRMS = 0;
            double _wave_tmp = 0;
            int timecnt = 0;
            double _velWaveOld = 0;
            double _velWaveSum = 0;

            Stream str = _WaveFileStream;
            BinaryReader reader = new BinaryReader(str);

            int _samplecount = (int)_NumberOfSamples;

            // Skips the 44-byte header so only sample data is read.
            str.Position = 44;
            if (amplification == null) amplification = 0;

            // The velocity filter is loaded and its state is reset only for non-ultrasonic data,
            // which is also the only case in which the loop calls the filter.
            if (!IsUltraSonic)
            {
                // An 8 Hz or 8000 Hz rate uses the 8000 sps coefficients, unless acc_filter_10k
                // selects the 32000 sps set. Any rate other than these and 32000 uses the 64000
                // sps set.
                if (_SampleRate == 8 || _SampleRate == 8000)
                { 
                    if(acc_filter_10k)
                        VelocityBP_5Hz_10K_32000sps();
                    else
                        VelocityBP_8000sps();
                }
                else if (_SampleRate == 32000)
                    VelocityBP_5Hz_10K_32000sps();
                else
                    VelocityBP_5Hz_10K_64000sps();
            }

            // Reads 16-bit samples while at least two bytes remain, so a single trailing byte is
            // ignored.
            while (str.Position <= str.Length - 2)
            {
                double _wave = reader.ReadInt16();
                double _wave2 = _wave * _wave;
                _rms += _wave2;
                // Only positive excursions raise the peak, because the signed sample is compared,
                // not its absolute value.
                if (_wave > _peak)
                {
                    _peak = _wave;
                }
                // A block holds a quarter second of samples, for example 2000 at 8000 Hz. For a
                // rate not divisible by 4, such as 22050, the product 5512.5 never equals the
                // integer count, so MaxRMS stays 0.
                if (timecnt == _SampleRate * 0.25)
                {
                    _wave_tmp /= timecnt;
                    _wave_tmp = Math.Sqrt(_wave_tmp);
                    if (_wave_tmp > _maxRMS)
                    {
                        _maxRMS = _wave_tmp;
                    }
                    timecnt = 0;
                    _wave_tmp = 0;
                }
                _wave_tmp += _wave2;
                ++timecnt;
                if (!IsUltraSonic)
                {
                    // Trapezoidal integration step: the average of this and the previous sample
                    // divided by the sample rate. For example, samples 10 and 20 at 8000 Hz add 30
                    // / 16000.
                    double _velInt = (_wave + _velWaveOld) / (Convert.ToDouble(_SampleRate) * 2);
                    _velWaveSum += _velInt;
                    // The running integral is passed through the four-section filter, and its
                    // squared output is accumulated for the velocity RMS.
                    double _velWave = VelocityIRBiquadForm1PS(_velWaveSum);
                    _rmsVelocity += _velWave * _velWave;
                    _velWaveOld = _wave;
                }
            }
            // The last full block counts too: the check in the loop only runs before a next sample.
            if (timecnt == _SampleRate * 0.25 && Math.Sqrt(_wave_tmp / timecnt) > _maxRMS)
            {
                _maxRMS = Math.Sqrt(_wave_tmp / timecnt);
            }
            // The stream is rewound for later readers.
            str.Position = 0;
            // The mean uses the header-derived sample count, not the number of samples actually
            // read.
            _rms = Math.Sqrt(Convert.ToDouble(_rms / _samplecount));
            if (IsUltraSonic)
            {
                // The gain in dB is undone by dividing by 10^(dB/20). For example, amplification
                // 20 divides by 10 before the factor of 1000000.
                _rms = (Convert.ToDouble(_rms) * m_lsbValue / Math.Pow(10, Convert.ToDouble(amplification) / 20)) * 1000000;
                _maxRMS = (Convert.ToDouble(_maxRMS) * m_lsbValue / Math.Pow(10, Convert.ToDouble(amplification) / 20)) * 1000000;
                _peak = (Convert.ToDouble(_peak) * m_lsbValue / Math.Pow(10, Convert.ToDouble(amplification) / 20)) * 1000000;
                // A zero level maps to null rather than the negative infinity that Log10(0)
                // returns. Otherwise the level is expressed as 20 * log10.
                _rms = _rms == 0 ? (double?)null : 20 * Math.Log10(Convert.ToDouble(_rms));
                _maxRMS = _maxRMS == 0 ? (double?)null : 20 * Math.Log10(Convert.ToDouble(_maxRMS));
                _peak = _peak == 0 ? (double?)null : 20 * Math.Log10(Convert.ToDouble(_peak));
            }
            else
            {
                // The velocity RMS does not use the gain correction. It gets its own fixed factor
                // and then ConvertVelocityValue.
                _rmsVelocity = Math.Sqrt(Convert.ToDouble(_rmsVelocity / _samplecount));
                _rms = (Convert.ToDouble(_rms) * m_lsbValue / Math.Pow(10, Convert.ToDouble(amplification) / 20) / 0.1);
                _maxRMS = (Convert.ToDouble(_maxRMS) * m_lsbValue / Math.Pow(10, Convert.ToDouble(amplification) / 20) / 0.1);
                _peak = (Convert.ToDouble(_peak) * m_lsbValue / Math.Pow(10, Convert.ToDouble(amplification) / 20) / 0.1);
                _rmsVelocity *= 6.131343556878005;
                _rms = MeasurementBusinessLogic.ConvertAccelerationValue(Convert.ToDouble(_rms), false);
                _maxRMS = MeasurementBusinessLogic.ConvertAccelerationValue(Convert.ToDouble(_maxRMS), false);
                _peak = MeasurementBusinessLogic.ConvertAccelerationValue(Convert.ToDouble(_peak), false);
                _rmsVelocity = MeasurementBusinessLogic.ConvertVelocityValue(_rmsVelocity, false);
            }
        }

        /// <summary>
        /// Per-section delay lines for the four filter sections: X1 and X2 hold the previous two
        /// inputs, and Y1 and Y2 the previous two outputs. The state persists between calls until a
        /// VelocityBP method zeroes it.
        /// </summary>
        private double[] velRegDataX1 = new double[4];
        private double[] velRegDataX2 = new double[4];
        private double[] velRegDataY1 = new double[4];
        private double[] velRegDataY2 = new double[4];
        /// <summary>
        /// Coefficients per section, filled by the VelocityBP methods. Index 0 is the first section
        /// in the cascade.
        /// </summary>
        private double[] a2 = new double[4];
        private double[] a1 = new double[4];
        private double[] a0 = new double[4];
        private double[] b2 = new double[4];
        private double[] b1 = new double[4];
        private double[] b0 = new double[4];

        /// <summary>
        /// Loads the four-section coefficient set named for 64000 sps and zeroes every delay
        /// register so no history from a previous run carries into the next result.
        /// </summary>
        private void VelocityBP_5Hz_10K_64000sps()
        {
            a0[0] = 1;
            a1[0] = -1.9988162764143467;
            a2[0] = 0.9988168759550705;
            b0[0] = 0.5196792693369182;
            b1[0] = -1.0393585230415754;
            b2[0] = 0.5196792693369182;

            a0[1] = 1;
            a1[1] = -1.0933248466770098;
            a2[1] = 0.3696001554483943;
            b0[1] = 0.1923010547319516;
            b1[1] = 0.14697875324589435;
            b2[1] = 0.19230105473195164;

            a0[2] = 1;
            a1[2] = -1.9998030815363688;
            a2[2] = 0.9998033449836831;
            b0[2] = 0.509374300653731;
            b1[2] = -1.018748598567274;
            b2[2] = 0.509374300653731;

            a0[3] = 1;
            a1[3] = -1.0277037242362637;
            a2[3] = 0.7327346665120245;
            b0[3] = 0.3733096215290203;
            b1[3] = 0.6360828471321562;
            b2[3] = 0.3733096215290203;

            for (int i = 0; i < 4; i++)
            {
                velRegDataX1[i] = 0;
                velRegDataX2[i] = 0;
                velRegDataY1[i] = 0;
                velRegDataY2[i] = 0;
            }
        }
        /// <summary>
        /// Same layout as the 64000 sps set, with the coefficients named for 32000 sps.
        /// CalcIndicators also uses this set for 8000 Hz data when acc_filter_10k is true.
        /// </summary>
        private void VelocityBP_5Hz_10K_32000sps()
        {
            a0[0] = 1;
            a1[0] = -1.9982592240787744;
            a2[0] = 0.9982601238603549;
            b0[0] = 2.4297757763784364;
            b1[0] = -4.859551380433842;
            b2[0] = 2.4297757763784364;

            a0[1] = 1;
            a1[1] = 0.2578502191713554;
            a2[1] = 0.058282140381865535;
            b0[1] = 0.1418593505946295;
            b1[1] = 0.2577836481204993;
            b2[1] = 0.1418593505946295;

            a0[2] = 1;
            a1[2] = -1.999278789531648;
            a2[2] = 0.9992797475021686;
            b0[2] = 0.9767414463069928;
            b1[2] = -1.9534828807282425;
            b2[2] = 0.9767414463069928;

            a0[3] = 1;
            a1[3] = 0.3151293333475496;
            a2[3] = 0.4711659657696589;
            b0[3] = 0.46053903124409007;
            b1[3] = 0.9060629547001281;
            b2[3] = 0.46053903124409007;

            for (int i = 0; i < 4; i++)
            {
                velRegDataX1[i] = 0;
                velRegDataX2[i] = 0;
                velRegDataY1[i] = 0;
                velRegDataY2[i] = 0;
            }
        }

        /// <summary>
        /// Coefficient set named for 8000 sps, with the same state reset as the other VelocityBP
        /// methods.
        /// </summary>
        private void VelocityBP_8000sps()
        {
            a0[0] = 1;
            a1[0] = -1.9856339064966486;
            a2[0] = 0.9856954638957546;
            b0[0] = 0.7956217071599704;
            b1[0] = -1.59123958119545;
            b2[0] = 0.7956217071599704;

            a0[1] = 1;
            a1[1] = -0.8385887866323418;
            a2[1] = 0.20646272631498658;
            b0[1] = 0.16665007884524857;
            b1[1] = 0.13221450934195392;
            b2[1] = 0.16665007884524857;

            a0[2] = 1;
            a1[2] = -1.994144298485188;
            a2[2] = 0.9942084180350138;
            b0[2] = 0.45706985259734917;
            b1[2] = -0.9141393269289264;
            b2[2] = 0.4570698525973492;

            a0[3] = 1;
            a1[3] = -1.1206953249951257;
            a2[3] = 0.5910050002350266;
            b0[3] = 0.2717041652851973;
            b1[3] = 0.46833498264635043;
            b2[3] = 0.2717041652851973;

            for (int i = 0; i < 4; i++)
            {
                velRegDataX1[i] = 0;
                velRegDataX2[i] = 0;
                velRegDataY1[i] = 0;
                velRegDataY2[i] = 0;
            }
        }

        /// <summary>
        /// Runs one input through four direct-form-I biquad sections in series: each section's
        /// output becomes the next section's input and is stored as the next section's X1. The
        /// result of the last section is returned.
        /// </summary>
        private double VelocityIRBiquadForm1PS(double Input)
        {
            double returnValue;
            double Intermediate = (Input * b0[0]) + (b1[0] * velRegDataX1[0]) + (b2[0] * velRegDataX2[0]);

            // y = a0 * (b0 x + b1 x1 + b2 x2) - a1 y1 - a2 y2. With a0 set to 1 everywhere, the a0
            // factor leaves the sum unchanged.
            returnValue = ((a0[0] * Intermediate) - (a1[0] * velRegDataY1[0]) - (a2[0] * velRegDataY2[0]));
            velRegDataX2[0] = velRegDataX1[0];
            velRegDataX1[0] = Input;
            velRegDataY2[0] = velRegDataY1[0];
            velRegDataY1[0] = returnValue;

            Intermediate = (velRegDataY1[0] * b0[1]) + (b1[1] * velRegDataX1[1]) + (b2[1] * velRegDataX2[1]);
            returnValue = ((a0[1] * Intermediate) - (a1[1] * velRegDataY1[1]) - (a2[1] * velRegDataY2[1]));
            velRegDataX2[1] = velRegDataX1[1];
            velRegDataX1[1] = velRegDataY1[0];
            velRegDataY2[1] = velRegDataY1[1];
            velRegDataY1[1] = returnValue;

            Intermediate = (velRegDataY1[1] * b0[2]) + (b1[2] * velRegDataX1[2]) + (b2[2] * velRegDataX2[2]);
            returnValue = ((a0[2] * Intermediate) - (a1[2] * velRegDataY1[2]) - (a2[2] * velRegDataY2[2]));
            velRegDataX2[2] = velRegDataX1[2];
            velRegDataX1[2] = velRegDataY1[1];
            velRegDataY2[2] = velRegDataY1[2];
            velRegDataY1[2] = returnValue;

            Intermediate = (velRegDataY1[2] * b0[3]) + (b1[3] * velRegDataX1[3]) + (b2[3] * velRegDataX2[3]);
            returnValue = ((a0[3] * Intermediate) - (a1[3] * velRegDataY1[3]) - (a2[3] * velRegDataY2[3]));
            velRegDataX2[3] = velRegDataX1[3];
            velRegDataX1[3] = velRegDataY1[2];
            velRegDataY2[3] = velRegDataY1[3];
            velRegDataY1[3] = returnValue;

            return returnValue;
        }

        #region Close

        /// <summary>
        /// After Close, the WaveFileStream getter returns null, because both byte arrays are
        /// cleared and there is nothing to rebuild from.
        /// </summary>
        public void Close()
        {
            _WaveFileData = null;
            flacData = null;
            if (_WaveFileStream != null)
                _WaveFileStream.Close();
            _WaveFileStream = null;
        }
        #endregion
        #region To String
        public override string ToString()
        {
            // Each line present ends with "\n". The ID lines appear only for non-null values,
            // while the file name line is always written, even when the name is null.
            string _output = string.Empty;

            if (WaveFileID != null)
            {
                _output += " Data ID - " + WaveFileID.ToString() + "\n";
            }

            _output += " File Name - " + WaveFileName + "\n";

            if (CategoryID != null)
            {
                _output += " Measurement Node ID - " + CategoryID.ToString() + "\n";
            }

            if (MeasurementID != null)
            {
                _output += " Measurement ID - " + MeasurementID.ToString() + "\n";
            }

            return _output;
        }
        #endregion
        #region private data

        // Indicator Values will be calculated from the waveform. 
        private double? _rms = 0;
        /// <summary>
        /// These start at 0 rather than null, and only CalcIndicators in ultrasonic mode sets them
        /// to null, for zero levels.
        /// </summary>
        private double? _maxRMS = 0;
        private double? _peak = 0;
        #endregion

        /// <summary>
        /// Returns the value computed by the last CalcIndicators run with non-ultrasonic data.
        /// Otherwise it is 0 or a stale value.
        /// </summary>
        public double? RMSVelocity
        {
            get { return _rmsVelocity; }
        }

        public double? RMS
        {
            get { return _rms; }
        }
        public double? MaxRMS
        {
            get { return _maxRMS; }
        }
        public double? Peak
        {
            get { return _peak; }
        }
        #endregion
    }
}
