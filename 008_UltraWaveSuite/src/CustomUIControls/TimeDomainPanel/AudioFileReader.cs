using System.IO;
using NAudio.Wave;

namespace UltraWave_Suite.CustomUIControls.TimeDomainPanel
{
    /// <summary>
    /// Reads the wave of a reading for playback from its stream (the wave file data kept in the
    /// database, not a file on disk).
    /// </summary>
    public class AudioFileReader : WaveStream
    {
        private readonly WaveFileReader m_reader;

        public AudioFileReader(Stream waveStream, string fileName)
        {
            waveStream.Position = 0;
            m_reader = new WaveFileReader(waveStream);
            FileName = fileName;
        }

        public string FileName { get; private set; }

        public override WaveFormat WaveFormat
        {
            get { return m_reader.WaveFormat; }
        }

        public override long Length
        {
            get { return m_reader.Length; }
        }

        public override long Position
        {
            get { return m_reader.Position; }
            set { m_reader.Position = value; }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return m_reader.Read(buffer, offset, count);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_reader.Dispose();
            base.Dispose(disposing);
        }
    }
}
