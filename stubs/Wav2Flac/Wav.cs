// Stand-in for the Wav2Flac library's WAV side: WavReader parses a RIFF/WAVE PCM stream,
// WavWriter writes one (the samples that FlacReader decodes). Neither closes the stream it is given.
using System;
using System.IO;
using System.Text;

namespace Wav2Flac
{
    public class WavReader : IDisposable
    {
        public WavReader(Stream input)
        {
            var r = new BinaryReader(input);
            if (Tag(r) != "RIFF") throw new InvalidDataException("Not a RIFF stream");
            r.ReadInt32();
            if (Tag(r) != "WAVE") throw new InvalidDataException("Not a WAVE stream");
            while (InputStream == null)
            {
                string id = Tag(r);
                int size = r.ReadInt32();
                if (id == "fmt ")
                {
                    int format = r.ReadInt16();
                    if (format != 1 && format != unchecked((short)0xFFFE)) throw new InvalidDataException("Not PCM data (format " + format + ")");
                    Channels = r.ReadInt16();
                    SampleRate = r.ReadInt32();
                    r.ReadInt32();
                    r.ReadInt16();
                    BitDepth = r.ReadInt16();
                    r.ReadBytes(size - 16);
                }
                else if (id == "data")
                {
                    if (BitDepth == 0) throw new InvalidDataException("data chunk before fmt chunk");
                    InputStream = new MemoryStream(r.ReadBytes(size), false);
                }
                else r.ReadBytes(size + (size & 1));
            }
        }

        static string Tag(BinaryReader r)
        {
            byte[] b = r.ReadBytes(4);
            if (b.Length < 4) throw new EndOfStreamException("WAVE stream ends before its data chunk");
            return Encoding.ASCII.GetString(b);
        }

        public int BitDepth { get; }
        public int Channels { get; }
        public int SampleRate { get; }
        /// <summary>Bits per second.</summary>
        public int Bitrate => SampleRate * BitDepth * Channels;
        /// <summary>The data chunk's sample bytes (interleaved, little-endian; 8-bit unsigned).</summary>
        public Stream InputStream { get; }

        public void Dispose() => InputStream?.Dispose();
    }

    public class WavWriter : IDisposable
    {
        readonly Stream output;
        long start = -1, dataBytes;
        int bytesPerSample;

        public WavWriter(Stream output)
        {
            this.output = output;
        }

        /// <summary>Writes the 44-byte header; its sizes are set on Dispose.</summary>
        internal void WriteHeader(int sampleRate, int bitDepth, int channels)
        {
            start = output.Position;
            bytesPerSample = (bitDepth + 7) / 8;
            var w = new BinaryWriter(output);
            w.Write(Encoding.ASCII.GetBytes("RIFF"));
            w.Write(36);
            w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            w.Write(16);
            w.Write((short)1);
            w.Write((short)channels);
            w.Write(sampleRate);
            w.Write(sampleRate * bytesPerSample * channels);
            w.Write((short)(bytesPerSample * channels));
            w.Write((short)bitDepth);
            w.Write(Encoding.ASCII.GetBytes("data"));
            w.Write(0);
        }

        /// <summary>Writes count samples of each channel, interleaved.</summary>
        internal void WriteSamples(int[][] channels, int count)
        {
            var buf = new byte[count * channels.Length * bytesPerSample];
            int p = 0;
            for (int i = 0; i < count; i++)
                foreach (int[] ch in channels)
                {
                    int v = bytesPerSample == 1 ? ch[i] + 128 : ch[i];
                    for (int b = 0; b < bytesPerSample; b++) buf[p++] = (byte)(v >> (8 * b));
                }
            output.Write(buf, 0, buf.Length);
            dataBytes += buf.Length;
        }

        public void Dispose()
        {
            if (start < 0) return;
            long end = output.Position;
            output.Position = start + 4;
            output.Write(BitConverter.GetBytes((int)(36 + dataBytes)), 0, 4);
            output.Position = start + 40;
            output.Write(BitConverter.GetBytes((int)dataBytes), 0, 4);
            output.Position = end;
            output.Flush();
        }
    }
}
