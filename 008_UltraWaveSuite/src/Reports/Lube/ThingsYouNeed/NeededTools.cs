/*
 * Holds one grease gun name for the tools list; Name starts as an empty string.
 */
namespace UltraWave_Suite.Reports.Lube.ThingsYouNeed
{
    public class NeededTools
    {
        #region Class Properties

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Name = string.Empty;        

        #endregion
    }
}
