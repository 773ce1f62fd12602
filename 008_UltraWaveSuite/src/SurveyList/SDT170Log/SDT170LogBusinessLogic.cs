using System;
using System.Collections.Generic;
using System.Linq;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.SurveyList.SDT170Log
{
    /// <summary>
    /// The upload log of SDT170 survey lists: the devices lists were sent to, and whether a list or
    /// a list item has been sent (deleting it then asks first).
    /// </summary>
    public class SDT170LogBusinessLogic
    {
        private SDT170LogDataAccess _DataAccess = new SDT170LogDataAccess();

        public static List<TableConstraint> GetAllMandatoryConstraints()
        {
            try
            {
                return new SDT170LogDataAccess().GetAllMandatoryConstraints();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "SDT170LogBusinessLogic", "GetAllMandatoryConstraints()");
            }
        }

        /// <summary>The log table is created with the data folder; no version changes it.</summary>
        public static bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            return false;
        }

        public bool InitializeSDT170Log()
        {
            return _DataAccess.CreateDatabaseObjects();
        }

        /// <summary>The serial numbers of the devices lists were uploaded to.</summary>
        public List<string> RetrieveUploadedSerials()
        {
            return _DataAccess.GetUploadedSerials();
        }

        public bool IsLogRecordExists(int SurveyListID)
        {
            return _DataAccess.LogRecordExists(new[] { SurveyListID });
        }

        public bool IsLogRecordExists(List<SurveyList> SurveyLists)
        {
            int[] ids = SurveyLists.Where(l => l.SurverListID.HasValue).Select(l => l.SurverListID.Value).ToArray();
            return ids.Length > 0 && _DataAccess.LogRecordExists(ids);
        }

        public bool IsLogItemRecordExists(int SurveyListItemID)
        {
            return _DataAccess.LogItemRecordExists(SurveyListItemID);
        }
    }
}
