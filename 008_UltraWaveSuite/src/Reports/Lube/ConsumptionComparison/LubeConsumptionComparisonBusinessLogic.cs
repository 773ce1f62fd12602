/*
 * Passes report requests straight through to the data access layer, which builds and runs the
 * queries for the lube consumption comparison report.
 */
namespace UltraWave_Suite.Reports.Lube.ConsumptionComparison
{
    using System.Collections.Generic;

    /// <summary>
    /// Holds one data access instance for its lifetime and adds no logic of its own.
    /// </summary>
    internal class LubeConsumptionComparisonBusinessLogic
    {
        // Methods
        public LubeConsumptionComparisonBusinessLogic()
        {
        }

        public List<LubeConsumptionComparison> GetLubeConsumptionComparisonByPeriod( string FilterCondition, string RootIds, string LubeMeasurementIds, string LubeStatus)
        {
            // Returns whatever list the data access layer builds, with the arguments passed on
            // unchanged.
            return this._DataAccess.GetLubeConsumptionComparisonByPeriod(FilterCondition, RootIds, LubeMeasurementIds, LubeStatus);
        }

        public List<LubeMeasurementView> GetLubeMeasurementsForSelectedRoots(string RootIds)
        {
            return this._DataAccess.GetLubeMeasurementsForSelectedRoots(RootIds);
        }

        // Fields
        private LubeConsumptionComparisonDataAccess _DataAccess = new LubeConsumptionComparisonDataAccess();
    }
}
