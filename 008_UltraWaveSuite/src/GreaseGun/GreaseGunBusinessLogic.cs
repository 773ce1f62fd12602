using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.GreaseGun
{
    /// <summary>
    /// Grease guns. Reads go through a cached list that RefreshGreaseGunListCache drops after
    /// changes made elsewhere (restore, the grease gun dialog).
    /// </summary>
    public class GreaseGunBusinessLogic
    {
        private static readonly object _CacheLock = new object();
        private static List<GreaseGun> _GreaseGunList = null;

        private GreaseGunDataAccess _DataAccess = new GreaseGunDataAccess();

        /// <summary>
        /// Creates the table with the AUTO gun at order 0 (amount 1, default status), as the
        /// 2019 upgrade step leaves an upgraded data folder.
        /// </summary>
        public bool InitializeGreaseGun()
        {
            _DataAccess.CreateDatabaseObjects();
            GreaseGun auto = new GreaseGun(null, "AUTO", 0, 1);
            auto.GreaseGunStatus = GreaseGun.GreaseGunStatusEnum.gsDefault;
            _DataAccess.SaveGreaseGun(auto);
            RefreshGreaseGunListCache();
            return true;
        }

        public static List<TableConstraint> GetAllMandatoryConstraints()
        {
            return new GreaseGunDataAccess().GetAllMandatoryConstraints();
        }

        public static bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            bool result = new GreaseGunDataAccess().VersionUpdate(CurrentVersion);
            RefreshGreaseGunListCache();
            return result;
        }

        public static void RefreshGreaseGunListCache()
        {
            lock (_CacheLock)
            {
                _GreaseGunList = null;
            }
        }

        /// <summary>The grease guns of the current data folder, by order (a copy of the cache).</summary>
        public static List<GreaseGun> GreaseGunList
        {
            get
            {
                lock (_CacheLock)
                {
                    if (_GreaseGunList == null)
                        _GreaseGunList = new GreaseGunDataAccess().GetGreaseGunList();
                    return new List<GreaseGun>(_GreaseGunList);
                }
            }
        }

        public static GreaseGun FindGreaseGun(int greaseGunID)
        {
            return GreaseGunList.Find(g => g.GreaseGunID == greaseGunID);
        }

        public static string GetGreaseGunName(int greaseGunID)
        {
            GreaseGun greaseGun = FindGreaseGun(greaseGunID);
            return greaseGun == null ? string.Empty : greaseGun.GreaseGunName;
        }

        /// <summary>The grease guns of another data folder (for its export).</summary>
        public static List<GreaseGun> RetrieveGreaseGun(string schema_code)
        {
            return new GreaseGunDataAccess().GetGreaseGunList(schema_code);
        }

        public bool IsGreaseGunExist(string greaseGunName)
        {
            return _DataAccess.IsGreaseGunExist(greaseGunName);
        }

        /// <summary>Adds a grease gun at the end of the list and returns its id.</summary>
        public int? SaveGreaseGun(GreaseGun greaseGun)
        {
            int? id = _DataAccess.SaveGreaseGun(greaseGun);
            RefreshGreaseGunListCache();
            return id;
        }

        public bool UpdateGreaseGun(GreaseGun greaseGun)
        {
            bool updated = _DataAccess.UpdateGreaseGun(Convert.ToInt32(greaseGun.GreaseGunID), greaseGun.GreaseGunName,
                                                       Convert.ToInt32(greaseGun.GreaseGunOrder), Convert.ToDouble(greaseGun.AmountOfGreaseHalfStroke));
            RefreshGreaseGunListCache();
            return updated;
        }

        /// <summary>
        /// Copy of a grease gun of another data folder: the gun of this folder with the same name,
        /// or a new gun at the end of the list.
        /// </summary>
        public GreaseGun RestoreGreaseGun(GreaseGun greaseGun)
        {
            return RestoreGreaseGun(greaseGun, null);
        }

        private GreaseGun RestoreGreaseGun(GreaseGun greaseGun, IDbTransaction trans)
        {
            GreaseGun existing = GreaseGunList.Find(g => string.Equals(g.GreaseGunName, greaseGun.GreaseGunName, StringComparison.OrdinalIgnoreCase));
            if (existing != null)
                return existing;
            GreaseGun copy = new GreaseGun(null, greaseGun.GreaseGunName, _DataAccess.GetNextGreaseGunOrderNumber(), greaseGun.AmountOfGreaseHalfStroke);
            copy.GreaseGunStatus = greaseGun.GreaseGunStatus;
            if (trans != null)
                _DataAccess.SaveGreaseGun(copy, trans);
            else
                _DataAccess.SaveGreaseGun(copy);
            lock (_CacheLock)
            {
                if (_GreaseGunList != null)
                    _GreaseGunList.Add(copy);
            }
            return copy;
        }

        /// <summary>
        /// Restore of a data folder: adds its grease guns and maps each old id to the id in this
        /// folder (keyed by the id and by its text, as the node restore reads both).
        /// </summary>
        public void RestoreGreaseGuns(List<GreaseGun> greaseGuns, Hashtable greaseGunIDs, IDbTransaction trans, Statistics counter)
        {
            if (greaseGuns == null)
                return;
            foreach (GreaseGun greaseGun in greaseGuns)
            {
                GreaseGun restored = RestoreGreaseGun(greaseGun, trans);
                if (greaseGun.GreaseGunID.HasValue && greaseGunIDs != null)
                {
                    greaseGunIDs[greaseGun.GreaseGunID.Value] = restored.GreaseGunID.Value;
                    greaseGunIDs[greaseGun.GreaseGunID.Value.ToString()] = restored.GreaseGunID.Value.ToString();
                }
            }
        }
    }
}
