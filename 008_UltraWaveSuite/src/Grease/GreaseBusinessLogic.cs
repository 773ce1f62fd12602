using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.Grease
{
    /// <summary>
    /// Grease types. Reads go through a cached list that RefreshGreaseListCache drops after
    /// changes made elsewhere (restore, the grease dialog).
    /// </summary>
    public class GreaseBusinessLogic
    {
        private static readonly object _CacheLock = new object();
        private static List<Grease> _GreaseList = null;

        private GreaseDataAccess _DataAccess = new GreaseDataAccess();

        public bool InitializeGrease()
        {
            _DataAccess.CreateDatabaseObjects();
            RefreshGreaseListCache();
            return true;
        }

        public static List<TableConstraint> GetAllMandatoryConstraints()
        {
            return new GreaseDataAccess().GetAllMandatoryConstraints();
        }

        public static bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            bool result = new GreaseDataAccess().VersionUpdate(CurrentVersion);
            RefreshGreaseListCache();
            return result;
        }

        public static void RefreshGreaseListCache()
        {
            lock (_CacheLock)
            {
                _GreaseList = null;
            }
        }

        /// <summary>The greases of the current data folder, by order (a copy of the cache).</summary>
        public static List<Grease> GreaseList
        {
            get
            {
                lock (_CacheLock)
                {
                    if (_GreaseList == null)
                        _GreaseList = new GreaseDataAccess().GetGreaseList();
                    return new List<Grease>(_GreaseList);
                }
            }
        }

        public static Grease FindGrease(int greaseID)
        {
            return GreaseList.Find(g => g.GreaseID == greaseID);
        }

        public static string GetGreaseName(int greaseID)
        {
            Grease grease = FindGrease(greaseID);
            return grease == null ? string.Empty : grease.GreaseType;
        }

        /// <summary>The greases of another data folder (for its export).</summary>
        public static List<Grease> RetrieveGrease(string schema_code)
        {
            return new GreaseDataAccess().GetGreaseList(schema_code);
        }

        /// <summary>Adds a grease type and returns its id; null when the type exists already.</summary>
        public int? AddGrease(string greaseType)
        {
            if (_DataAccess.GetGrease(greaseType) != null)
                return null;
            int? id = _DataAccess.SaveGrease(new Grease(null, greaseType, null));
            RefreshGreaseListCache();
            return id;
        }

        /// <summary>
        /// Copy of a grease of another data folder: the grease of this folder with the same type,
        /// or a new grease at the end of the list.
        /// </summary>
        public Grease RestoreGrease(Grease grease)
        {
            return RestoreGrease(grease, null, null);
        }

        private Grease RestoreGrease(Grease grease, IDbTransaction trans, Statistics counter)
        {
            Grease existing = GreaseList.Find(g => string.Equals(g.GreaseType, grease.GreaseType, StringComparison.OrdinalIgnoreCase));
            if (existing != null)
                return existing;
            Grease copy = new Grease(null, grease.GreaseType, _DataAccess.GetNextGreaseOrderNumber());
            if (trans != null)
                _DataAccess.SaveGrease(copy, trans);
            else
                _DataAccess.SaveGrease(copy);
            if (counter != null)
                counter.NewGreaseTypes++;
            lock (_CacheLock)
            {
                if (_GreaseList != null)
                    _GreaseList.Add(copy);
            }
            return copy;
        }

        /// <summary>
        /// Restore of a data folder: adds its greases and maps each old id to the id in this
        /// folder (keyed by the id and by its text, as the node restore reads both).
        /// </summary>
        public void RestoreGreases(List<Grease> greases, Hashtable greaseIDs, IDbTransaction trans, Statistics counter)
        {
            if (greases == null)
                return;
            foreach (Grease grease in greases)
            {
                Grease restored = RestoreGrease(grease, trans, counter);
                if (grease.GreaseID.HasValue && greaseIDs != null)
                {
                    greaseIDs[grease.GreaseID.Value] = restored.GreaseID.Value;
                    greaseIDs[grease.GreaseID.Value.ToString()] = restored.GreaseID.Value.ToString();
                }
            }
        }
    }
}
