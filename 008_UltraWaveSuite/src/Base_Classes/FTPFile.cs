/*
 * Pairs a file path with a file name as two plain settable values, with no checks and no joining
 * of the two.
 */
namespace UltraWave_Suite.Base_Classes
{
    public class FTPFile
    {
        private string m_filePath;
        private string m_fileName;

        /// <summary>
        /// Leaves both values null until they are set.
        /// </summary>
        public FTPFile()
        {
        }

        public FTPFile(string filePath, string fileName)
        {
            m_filePath = filePath;
            m_fileName = fileName;
        }

        #region INT
        public string p_filePath
        {
            get { return m_filePath; }
            set { m_filePath = value; }
        }
        public string p_fileName
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        } 
        #endregion
    }
}
