/*
 * Forwards each survey id straight to a single GreaseNeededDataAccess instance and returns its
 * list unchanged.
 */
using System.Collections.Generic;

namespace UltraWave_Suite.Reports.Lube.ThingsYouNeed
{
    public class GreaseNeededBusinessLogic
    {
        /// <summary>
        /// Created along with this object, so every call on the same instance reuses it.
        /// </summary>
        private GreaseNeededDataAccess _DataAccess = new GreaseNeededDataAccess();

        #region lube checkpoint based public methodsq

        public List<NeededLubricants> GetOverallLubeQtyPerLubeType(int survey_id)
        {
            return _DataAccess.GetOverallLubeQtyPerLubeType(survey_id);
        }

        public List<NeededTools> GetOverallLubeGreaseGun(int survey_id)
        {
            return _DataAccess.GetOverallLubeGreaseGun(survey_id);
        }       

        #endregion
    }
}
