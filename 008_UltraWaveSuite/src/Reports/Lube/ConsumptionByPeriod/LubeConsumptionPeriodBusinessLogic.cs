/*
 * Passes lubricant consumption requests unchanged to a LubeConsumptionDataAccess that each
 * instance creates for itself, adding no logic of its own.
 */
using System;
using System.Collections.Generic;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Reports.Lube.ConsumptionByPeriod
{
    public class LubeConsumptionPeriodBusinessLogic
    {
        private LubeConsumptionDataAccess _DataAccess = new LubeConsumptionDataAccess();

        public List<LubeConsumption> GetOVerallLubeConsumptionByPeriodPerLubeType(String FilterCondition, String RootIds, String LubeStatus)
        {
            return _DataAccess.GetOverallLubeConsumptionByPeriodPerLubeType(FilterCondition, RootIds, LubeStatus);
        }
    }
}
