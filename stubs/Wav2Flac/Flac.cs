// Stand-in for the Wav2Flac library's FLAC side. FlacWriter encodes PCM into a FLAC stream
// (STREAMINFO with MD5, fixed-blocksize frames of independent channels, each subframe FIXED
// order 0-4 with Rice-coded residuals or VERBATIM, whichever is smaller; CRC-8/CRC-16).
// FlacReader decodes a FLAC stream (CONSTANT, VERBATIM, FIXED and LPC subframes, all channel
// assignments), checks the CRCs and hands the samples to a WavWriter.
using System;
using System.IO;
using System.Security.Cryptography;

namespace Wav2Flac
{
    public class FlacWriter : IDisposable
    {
        const int BlockSize = 4096;
        internal static readonly int[][] FixedCoefs = { new int[0], new[] { 1 }, new[] { 2, -1 }, new[] { 3, -3, 1 }, new[] { 4, -6, 4, -1 } };
        internal static readonly int[] SampleRateCodes = { 0, 88200, 176400, 192000, 8000, 16000, 22050, 24000, 32000, 44100, 48000, 96000 };
        internal static readonly int[] SampleSizeCodes = { 0, 8, 12, 0, 16, 20, 24, 32 };

        readonly Stream output;
        readonly int bitDepth, channels, sampleRate;
        readonly MemoryStream pcm = new MemoryStream();
        bool disposed;

        /// <param name="numberOfSamples">The samples expected per channel; STREAMINFO gets the count actually written.</param>
        public FlacWriter(Stream output, int bitDepth, int channels, int sampleRate, long numberOfSamples)
        {
            if (bitDepth % 8 != 0 || bitDepth < 8 || bitDepth > 24 || channels < 1 || channels > 8)
                throw new NotSupportedException($"FLAC encoding of {channels} channel(s) at {bitDepth} bits");
            this.output = output;
            this.bitDepth = bitDepth;
            this.channels = channels;
            this.sampleRate = sampleRate;
            pcm.Capacity = (int)Math.Min(int.MaxValue / 2, Math.Max(0, numberOfSamples) * channels * bitDepth / 8);
        }

        /// <summary>Takes interleaved little-endian PCM bytes (8-bit unsigned), as a WAV data chunk holds them.</summary>
        public void Write(byte[] buffer, int offset, int count) => pcm.Write(buffer, offset, count);

        /// <summary>Encodes what was written and writes the FLAC stream to the output (left open).</summary>
        public void Dispose()
        {
            if (disposed) return;
            disposed = true;
            int bytes = bitDepth / 8, total = (int)(pcm.Length / (bytes * channels));
            byte[] raw = pcm.GetBuffer();
            var samples = new int[channels][];
            var md5Data = new byte[total * channels * bytes];
            for (int c = 0; c < channels; c++) samples[c] = new int[total];
            for (int i = 0, p = 0; i < total; i++)
                for (int c = 0; c < channels; c++, p += bytes)
                {
                    int v = 0;
                    for (int b = 0; b < bytes; b++) v |= raw[p + b] << (8 * b);
                    v = bytes == 1 ? v - 128 : (v << (32 - bitDepth)) >> (32 - bitDepth);
                    samples[c][i] = v;
                    for (int b = 0; b < bytes; b++) md5Data[p + b] = (byte)(v >> (8 * b));
                }

            var frames = new MemoryStream();
            int minFrame = int.MaxValue, maxFrame = 0;
            for (int start = 0, number = 0; start < total; start += BlockSize, number++)
            {
                byte[] frame = EncodeFrame(samples, start, Math.Min(BlockSize, total - start), number);
                frames.Write(frame, 0, frame.Length);
                minFrame = Math.Min(minFrame, frame.Length);
                maxFrame = Math.Max(maxFrame, frame.Length);
            }

            var head = new BitWriter();
            head.Write(0x664C6143, 32);                   // "fLaC"
            head.Write(1, 1); head.Write(0, 7); head.Write(34, 24);  // last metadata block: STREAMINFO
            head.Write(BlockSize, 16); head.Write(BlockSize, 16);
            head.Write(maxFrame == 0 ? 0 : minFrame, 24); head.Write(maxFrame, 24);
            head.Write(sampleRate, 20); head.Write(channels - 1, 3); head.Write(bitDepth - 1, 5);
            head.Write(total, 36);
            using (var md5 = MD5.Create())
                foreach (byte b in md5.ComputeHash(md5Data)) head.Write(b, 8);
            byte[] h = head.ToArray();
            output.Write(h, 0, h.Length);
            frames.WriteTo(output);
            output.Flush();
        }

        byte[] EncodeFrame(int[][] samples, int start, int count, int number)
        {
            var w = new BitWriter();
            w.Write(0xFFF8, 16);                              // sync code, fixed block size
            w.Write(7, 4);                                    // block size - 1 follows in 16 bits
            w.Write(Math.Max(0, Array.IndexOf(SampleRateCodes, sampleRate)), 4);
            w.Write(channels - 1, 4);                         // independent channels
            w.Write(Math.Max(0, Array.IndexOf(SampleSizeCodes, bitDepth)), 3);
            w.Write(0, 1);
            w.WriteUtf8(number);
            w.Write(count - 1, 16);
            w.Write(Crc.Crc8(w.ToArray()), 8);
            foreach (int[] ch in samples) EncodeSubframe(w, ch, start, count);
            w.Align();
            w.Write(Crc.Crc16(w.ToArray()), 16);
            return w.ToArray();
        }

        void EncodeSubframe(BitWriter w, int[] x, int start, int count)
        {
            long bestBits = (long)count * bitDepth;
            int bestOrder = -1, bestK = 0;
            var residual = new long[count];
            for (int order = 0; order <= 4 && order < count; order++)
            {
                Residuals(x, start, count, order, residual);
                for (int k = 0; k < 30; k++)
                {
                    long bits = order * bitDepth + 2 + 4 + 5;
                    for (int i = order; i < count && bits < bestBits; i++) bits += (residual[i] >> k) + 1 + k;
                    if (bits < bestBits) { bestBits = bits; bestOrder = order; bestK = k; }
                }
            }
            w.Write(0, 1);
            if (bestOrder < 0)
            {
                w.Write(1, 6); w.Write(0, 1);                 // VERBATIM
                for (int i = 0; i < count; i++) w.Write(x[start + i], bitDepth);
                return;
            }
            w.Write(8 + bestOrder, 6); w.Write(0, 1);         // FIXED, no wasted bits
            for (int i = 0; i < bestOrder; i++) w.Write(x[start + i], bitDepth);
            Residuals(x, start, count, bestOrder, residual);
            w.Write(1, 2); w.Write(0, 4); w.Write(bestK, 5);  // Rice (5-bit parameter), one partition
            for (int i = bestOrder; i < count; i++)
            {
                for (long q = residual[i] >> bestK; q > 0; q--) w.Write(0, 1);
                w.Write(1, 1);
                w.Write(residual[i], bestK);
            }
        }

        /// <summary>The fixed predictor's residuals, zigzag-folded to non-negative values.</summary>
        static void Residuals(int[] x, int start, int count, int order, long[] res)
        {
            int[] c = FixedCoefs[order];
            for (int i = order; i < count; i++)
            {
                long r = x[start + i];
                for (int j = 0; j < order; j++) r -= (long)c[j] * x[start + i - 1 - j];
                res[i] = (r << 1) ^ (r >> 63);
            }
        }
    }

    public class FlacReader : IDisposable
    {
        readonly byte[] data;
        readonly WavWriter writer;

        public FlacReader(byte[] flacData, WavWriter writer)
        {
            data = flacData;
            this.writer = writer;
        }

        /// <summary>Decodes the whole stream into the WavWriter.</summary>
        public void Process()
        {
            var r = new BitReader(data);
            if (r.Read(32) != 0x664C6143) throw new InvalidDataException("Not a FLAC stream");
            int sampleRate = 0, channels = 0, bitDepth = 0;
            bool last;
            do
            {
                last = r.Read(1) == 1;
                int type = (int)r.Read(7), length = (int)r.Read(24);
                long next = r.Position + 8L * length;
                if (type == 0)
                {
                    r.Read(16); r.Read(16); r.Read(24); r.Read(24);
                    sampleRate = (int)r.Read(20); channels = (int)r.Read(3) + 1; bitDepth = (int)r.Read(5) + 1;
                }
                r.Position = next;
            } while (!last);
            if (channels == 0) throw new InvalidDataException("FLAC stream without STREAMINFO");
            writer.WriteHeader(sampleRate, bitDepth, channels);
            while (r.Position + 16 <= 8L * data.Length) ReadFrame(r, bitDepth);
        }

        void ReadFrame(BitReader r, int streamBitDepth)
        {
            int start = (int)(r.Position / 8);
            if (r.Read(15) != 0x7FFC) throw new InvalidDataException("Lost FLAC frame sync at byte " + start);
            r.Read(1);
            int bsCode = (int)r.Read(4), srCode = (int)r.Read(4), chCode = (int)r.Read(4), ssCode = (int)r.Read(3);
            r.Read(1);
            r.ReadUtf8();
            int count = bsCode == 1 ? 192 : bsCode <= 5 ? 576 << (bsCode - 2) : bsCode == 6 ? (int)r.Read(8) + 1
                : bsCode == 7 ? (int)r.Read(16) + 1 : 256 << (bsCode - 8);
            if (srCode == 12) r.Read(8); else if (srCode == 13 || srCode == 14) r.Read(16);
            int bps = ssCode == 0 ? streamBitDepth : FlacWriter.SampleSizeCodes[ssCode];
            if (Crc.Crc8(data, start, (int)(r.Position / 8) - start) != r.Read(8))
                throw new InvalidDataException("FLAC frame header CRC mismatch at byte " + start);

            int n = chCode < 8 ? chCode + 1 : 2;
            var ch = new int[n][];
            for (int c = 0; c < n; c++)
                ch[c] = ReadSubframe(r, count, bps + ((chCode == 8 && c == 1) || (chCode == 9 && c == 0) || (chCode == 10 && c == 1) ? 1 : 0));
            for (int i = 0; i < count; i++)
            {
                if (chCode == 8) ch[1][i] = ch[0][i] - ch[1][i];
                else if (chCode == 9) ch[0][i] += ch[1][i];
                else if (chCode == 10)
                {
                    long mid = ((long)ch[0][i] << 1) | (ch[1][i] & 1L), side = ch[1][i];
                    ch[0][i] = (int)((mid + side) >> 1);
                    ch[1][i] = (int)((mid - side) >> 1);
                }
            }
            r.Align();
            if (Crc.Crc16(data, start, (int)(r.Position / 8) - start) != r.Read(16))
                throw new InvalidDataException("FLAC frame CRC mismatch at byte " + start);
            writer.WriteSamples(ch, count);
        }

        static int[] ReadSubframe(BitReader r, int count, int bps)
        {
            r.Read(1);
            int type = (int)r.Read(6), wasted = 0;
            if (r.Read(1) == 1) { wasted = 1; while (r.Read(1) == 0) wasted++; }
            bps -= wasted;
            var x = new int[count];
            if (type <= 1)                                    // CONSTANT, VERBATIM
                for (int i = 0; i < count; i++) x[i] = type == 0 && i > 0 ? x[0] : (int)r.ReadSigned(bps);
            else
            {
                int order = type >= 32 ? type - 31 : type - 8, shift = 0;
                if (type > 12 && type < 32 || type < 8) throw new InvalidDataException("Reserved FLAC subframe type " + type);
                for (int i = 0; i < order; i++) x[i] = (int)r.ReadSigned(bps);
                int[] coefs = type < 32 ? FlacWriter.FixedCoefs[order] : new int[order];
                if (type >= 32)                               // LPC
                {
                    int precision = (int)r.Read(4) + 1;
                    shift = (int)r.ReadSigned(5);
                    for (int i = 0; i < order; i++) coefs[i] = (int)r.ReadSigned(precision);
                }
                ReadResidual(r, x, count, order);
                for (int i = order; i < count; i++)
                {
                    long p = 0;
                    for (int j = 0; j < order; j++) p += (long)coefs[j] * x[i - 1 - j];
                    x[i] += (int)(p >> shift);
                }
            }
            if (wasted > 0) for (int i = 0; i < count; i++) x[i] <<= wasted;
            return x;
        }

        static void ReadResidual(BitReader r, int[] x, int count, int order)
        {
            int paramBits = r.Read(2) == 0 ? 4 : 5, partitionOrder = (int)r.Read(4), i = order;
            for (int p = 0; p < 1 << partitionOrder; p++)
            {
                int n = (count >> partitionOrder) - (p == 0 ? order : 0), k = (int)r.Read(paramBits);
                if (k == (1 << paramBits) - 1)
                {
                    int bits = (int)r.Read(5);
                    for (int j = 0; j < n; j++) x[i++] = (int)r.ReadSigned(bits);
                }
                else
                    for (int j = 0; j < n; j++)
                    {
                        long q = 0;
                        while (r.Read(1) == 0) q++;
                        long u = (q << k) | r.Read(k);
                        x[i++] = (int)((u >> 1) ^ -(u & 1));
                    }
            }
        }

        public void Dispose()
        {
        }
    }

    class BitWriter
    {
        readonly MemoryStream s = new MemoryStream();
        int acc, bits;

        public void Write(long value, int count)
        {
            for (int i = count - 1; i >= 0; i--)
            {
                acc = (acc << 1) | (int)((value >> i) & 1);
                if (++bits == 8) { s.WriteByte((byte)acc); acc = bits = 0; }
            }
        }

        /// <summary>A frame number in FLAC's UTF-8-like coding.</summary>
        public void WriteUtf8(long v)
        {
            if (v < 0x80) { Write(v, 8); return; }
            int n = 2;
            while (v >= 1L << (5 * n + 1)) n++;
            Write((0xFF00 >> n) & 0xFF | (int)(v >> (6 * (n - 1))), 8);
            for (int i = n - 2; i >= 0; i--) Write(0x80 | (v >> (6 * i)) & 0x3F, 8);
        }

        public void Align() { while (bits != 0) Write(0, 1); }

        public byte[] ToArray() => s.ToArray();
    }

    class BitReader
    {
        readonly byte[] data;
        public long Position;

        public BitReader(byte[] data) { this.data = data; }

        public long Read(int count)
        {
            long v = 0;
            for (int i = 0; i < count; i++, Position++)
            {
                if (Position >= 8L * data.Length) throw new EndOfStreamException("FLAC stream ends inside a frame");
                v = (v << 1) | (uint)((data[Position >> 3] >> (7 - (int)(Position & 7))) & 1);
            }
            return v;
        }

        public long ReadSigned(int count)
        {
            long v = Read(count);
            return count > 0 && (v >> (count - 1)) != 0 ? v - (1L << count) : v;
        }

        public void ReadUtf8()
        {
            long first = Read(8);
            for (int mask = 0x40; (first & mask) != 0 && (first & 0x80) != 0; mask >>= 1) Read(8);
        }

        public void Align() => Position = (Position + 7) & ~7L;
    }

    static class Crc
    {
        public static int Crc8(byte[] b, int offset = 0, int count = -1)
        {
            int crc = 0;
            for (int i = offset; i < offset + (count < 0 ? b.Length : count); i++)
            {
                crc ^= b[i];
                for (int j = 0; j < 8; j++) crc = ((crc & 0x80) != 0 ? (crc << 1) ^ 0x07 : crc << 1) & 0xFF;
            }
            return crc;
        }

        public static int Crc16(byte[] b, int offset = 0, int count = -1)
        {
            int crc = 0;
            for (int i = offset; i < offset + (count < 0 ? b.Length : count); i++)
            {
                crc ^= b[i] << 8;
                for (int j = 0; j < 8; j++) crc = ((crc & 0x8000) != 0 ? (crc << 1) ^ 0x8005 : crc << 1) & 0xFFFF;
            }
            return crc;
        }
    }
}
