/*
 * Holds one optional database version number, which stays null until a caller sets it.
 */
namespace UltraWave_Suite.Device
{
    public class DbInformation
    {
        #region Members
        private int? _DatabaseVersion = default(int?);
        public int? DatabaseVersion
        {
            get { return _DatabaseVersion; }
            set { _DatabaseVersion = value; }
        }
        #endregion
    }
}
