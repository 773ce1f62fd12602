/*
 * Holds one row of the lubricant list: a grease type name and its quantity. GreaseNeededDataAccess
 * fills in the quantity after unit conversion.
 */
namespace UltraWave_Suite.Reports.Lube.ThingsYouNeed
{
    public partial class NeededLubricants
    {
        #region Class Properties

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// Starts as an empty string, and Qty starts at 0.0, until they are set.
        /// </summary>
        private string _Name = string.Empty;

        public double Qty
        {
            get { return _Qty; }
            set { _Qty = value; }
        }
        private double _Qty = 0.0;

        #endregion
    }
}
