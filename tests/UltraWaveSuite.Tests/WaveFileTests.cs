using System;
using System.Data;
using System.IO;
using UltraWave_Suite;
using UltraWave_Suite.Measurement;
using Xunit;

namespace UltraWaveSuite.Tests
{
    public class WaveFileTests
    {
        /// <summary>A 16-bit mono WAV file (canonical 44-byte header) of the given samples.</summary>
        internal static string WriteWav(short[] samples, int sampleRate)
        {
            string path = Path.Combine(Path.GetTempPath(), "uws-wave-" + Guid.NewGuid().ToString("N") + ".wav");
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + samples.Length * 2); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(sampleRate); w.Write(sampleRate * 2); w.Write((short)2); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(samples.Length * 2);
                foreach (short s in samples) w.Write(s);
            }
            return path;
        }

        static short[] Sine(int count, int sampleRate, double frequency, double amplitude)
        {
            var s = new short[count];
            for (int i = 0; i < count; i++) s[i] = (short)Math.Round(amplitude * Math.Sin(2 * Math.PI * frequency * i / sampleRate));
            return s;
        }

        /// <summary>The row that MeasurementDataAccess.SaveWaveFile stores and GetWaveFile reads back.</summary>
        static IDataReader StoredRow(WaveFile wave, bool compressed, byte[] data)
        {
            var t = new DataTable();
            foreach (string c in new[] { "wave_id", "mes_id", "node_id", "wave_name", "sample_rate", "noof_samples", "bits_persample", "compressed", "wave_data" })
                t.Columns.Add(c, c == "wave_data" ? typeof(byte[]) : typeof(object));
            t.Rows.Add(1, 2, wave.CategoryID, wave.WaveFileName, wave.SampleRate, wave.NumberOfSamples, wave.BitsPerSample, compressed, data);
            IDataReader reader = t.CreateDataReader();
            reader.Read();
            return reader;
        }

        // A reading's wave file is kept as FLAC (16 bit at a FLAC rate) or raw PCM, and read back sample for sample.
        [Theory]
        [InlineData(8000, true)]
        [InlineData(11025, false)]
        public void WaveFile_StoredAndLoaded_KeepsEverySample(int sampleRate, bool flac)
        {
            short[] samples = Sine(5000, sampleRate, 440, 12000);
            samples[17] = short.MinValue; samples[18] = short.MaxValue;
            var wave = new WaveFile(WriteWav(samples, sampleRate), 7);

            // as SaveWaveFile chooses what to store
            bool compressed = wave.FlacData != null || wave.Compress();
            Assert.Equal(flac, compressed);
            var loaded = new WaveFile(StoredRow(wave, compressed, compressed ? wave.FlacData : wave.WaveFileData));

            var r = new BinaryReader(loaded.WaveFileStream);
            loaded.WaveFileStream.Position = 24;
            Assert.Equal(sampleRate, r.ReadInt32());
            loaded.WaveFileStream.Position = 44;
            Assert.Equal(samples.Length * 2, loaded.WaveFileStream.Length - 44);
            for (int i = 0; i < samples.Length; i++) Assert.Equal(samples[i], r.ReadInt16());
            Assert.True(loaded.IsValid());
        }

        // FLAC data cut short in the database is refused with the program's exception, not shown as a partial wave.
        [Fact]
        public void WaveFile_TruncatedFlac_IsRefused()
        {
            var wave = new WaveFile(WriteWav(Sine(5000, 8000, 440, 12000), 8000), 7);
            byte[] cut = new byte[wave.FlacData.Length / 2];
            Array.Copy(wave.FlacData, cut, cut.Length);
            Assert.Throws<GARRALIAException>(() => new WaveFile(StoredRow(wave, true, cut)));
        }

        // The indicators of an ultrasound reading (dBµV): overall RMS, peak, and the highest RMS of its quarter seconds.
        [Fact]
        public void CalcIndicators_Ultrasound_GivesRmsPeakAndMaxRmsInDecibel()
        {
            const int rate = 8000;
            short[] samples = Sine(rate, rate, 1000, 1000);
            for (int i = 3 * rate / 4; i < rate; i++) samples[i] *= 4;  // the last quarter second is 12 dB louder
            var wave = new WaveFile(WriteWav(samples, rate), 7);

            wave.CalcIndicators(true, 20, false);

            // counts to µV: LSB 62.50095 µV, 20 dB amplification divides by 10
            Func<double, double> dB = counts => 20 * Math.Log10(counts * 62.50095368886855 / 10);
            Assert.Equal(dB(1000 * Math.Sqrt((0.75 + 0.25 * 16) / 2)), wave.RMS.Value, 2);
            Assert.Equal(dB(4000), wave.Peak.Value, 2);
            Assert.Equal(dB(4000 / Math.Sqrt(2)), wave.MaxRMS.Value, 2);
        }
    }
}
