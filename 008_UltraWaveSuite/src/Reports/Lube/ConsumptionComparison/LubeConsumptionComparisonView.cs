/*
 * Plain data holders filled by the data access queries. LubeConsumptionComparison carries one
 * summed row of the comparison report. LubeMeasurementView carries one selectable measurement node
 * with its path and id.
 */
namespace UltraWave_Suite.Reports.Lube.ConsumptionComparison
{
    /// <summary>
    /// One result row: the node path, the grease type, and the converted summed quantity.
    /// </summary>
    public class LubeConsumptionComparison
    {
        // Methods
        public LubeConsumptionComparison()
        {
        }

        // Properties
        public string LubeMeasurementPath
        {
            get { return this._LubeMeasurementPath; }
            set { this._LubeMeasurementPath = value; }
        }

        public string LubeType
        {
            get
            {
                return this._LubeType;
            }
            set
            {

                this._LubeType = value;
            }
        }
        /// <summary>
        /// Defaults to 0 until the data access code sets it from the converted SQL sum.
        /// </summary>
        private double _LubeQty;
        private string _LubeMeasurementPath = string.Empty;
        private string _LubeType = string.Empty;

        public double LubeQty
        {
            get { return this._LubeQty; }
            set { this._LubeQty = value; }
        }
    }

    /// <summary>
    /// One selectable measurement node, as returned by the node listing query.
    /// </summary>
    public class LubeMeasurementView
    {
        private string _LubeMeasurementPath = string.Empty;
        /// <summary>
        /// Unlike the path, this stays null until it is set.
        /// </summary>
        private string _LubeMeasurementId;

        public LubeMeasurementView()
        {
        }

        public string LubeMeasurementPath
        {
            get { return this._LubeMeasurementPath; }
            set { this._LubeMeasurementPath = value; }
        }

        public string LubeMeasurementId
        {
            get { return this._LubeMeasurementId; }
            set { this._LubeMeasurementId = value; }
        }
    }
}
