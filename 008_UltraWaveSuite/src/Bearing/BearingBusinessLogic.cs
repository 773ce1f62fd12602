using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.Bearing
{
    /// <summary>
    /// The bearing database: lubrication bearings and fault frequency bearings. Reads go through
    /// a cache of the lists per type, which RefreshBearingListCache drops after changes made
    /// elsewhere (import, restore, selection dialogs).
    /// </summary>
    public class BearingBusinessLogic
    {
        public enum BearingType
        {
            btLubrication = 0,
            btFaultFrequency = 1,
            /// <summary>The ISO bearing list: the lubrication bearings with their ISO sizes.</summary>
            ISO = btLubrication
        }

        private static readonly object _CacheLock = new object();
        private static Dictionary<BearingType, List<Bearing>> _Cache = new Dictionary<BearingType, List<Bearing>>();

        private BearingDataAccess _DataAccess = new BearingDataAccess();

        #region Initialize / Version

        public bool InitializeBearing()
        {
            _DataAccess.CreateDatabaseObjects();
            RefreshBearingListCache();
            return true;
        }

        public static List<TableConstraint> GetAllMandatoryConstraints()
        {
            return new BearingDataAccess().GetAllMandatoryConstraints();
        }

        public static bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            bool result = new BearingDataAccess().VersionUpdate(CurrentVersion);
            RefreshBearingListCache();
            return result;
        }

        public static void Prepare_Modify_Bearing_2021_December()
        {
            new BearingDataAccess().PrepareModifyBearing2021December();
        }

        #endregion

        #region Cache and look-ups

        public static void RefreshBearingListCache()
        {
            lock (_CacheLock)
            {
                _Cache = new Dictionary<BearingType, List<Bearing>>();
            }
        }

        private static List<Bearing> CachedList(BearingType bearingType)
        {
            lock (_CacheLock)
            {
                List<Bearing> list;
                if (!_Cache.TryGetValue(bearingType, out list))
                {
                    list = new BearingDataAccess().GetBearingList(bearingType);
                    _Cache[bearingType] = list;
                }
                return list;
            }
        }

        /// <summary>A copy of the list of a type, so callers may add and remove rows.</summary>
        public static List<Bearing> GetBearingList(BearingType bearingType)
        {
            return new List<Bearing>(CachedList(bearingType));
        }

        /// <summary>All bearings of a type, or only the user (custom) ones.</summary>
        public static List<Bearing> RetrieveBearing(bool userOnly, BearingType bearingType)
        {
            return CachedList(bearingType).Where(b => !userOnly || b.Status == BLShared.BearingStatusEnum.bsCustom).ToList();
        }

        /// <summary>The user bearings of both types in another data folder (for its export).</summary>
        public static List<Bearing> RetrieveAllUserBearing(string schema_code)
        {
            return new BearingDataAccess().GetBearingList(null, schema_code).FindAll(b => b.Status == BLShared.BearingStatusEnum.bsCustom);
        }

        public static Bearing FindBearing(BearingType bearingType, int bearingID)
        {
            return CachedList(bearingType).Find(b => b.BearingID == bearingID);
        }

        /// <summary>The bearing of that type with the same manufacturer and reference (case ignored), or null.</summary>
        public static Bearing FindBearing(BearingType bearingType, string manufacturer, string reference)
        {
            return CachedList(bearingType).Find(b => SameText(b.Manufacturer, manufacturer) && SameText(b.Reference, reference));
        }

        /// <summary>A bearing by id, whatever its type.</summary>
        public static Bearing GetBearing(int bearingID)
        {
            return FindBearing(BearingType.btFaultFrequency, bearingID) ?? FindBearing(BearingType.btLubrication, bearingID);
        }

        public static string GetBearingName(BearingType bearingType, int bearingID)
        {
            Bearing bearing = FindBearing(bearingType, bearingID);
            return bearing == null ? string.Empty : bearing.DisplayName;
        }

        public static bool IsUserBearingId(int bearingID)
        {
            Bearing bearing = GetBearing(bearingID);
            return bearing != null && bearing.Status == BLShared.BearingStatusEnum.bsCustom;
        }

        /// <summary>The manufacturers of the fault frequency bearings, sorted, each once.</summary>
        public static List<string> Manufacturers
        {
            get
            {
                return CachedList(BearingType.btFaultFrequency).Select(b => b.Manufacturer).Where(m => m != string.Empty)
                       .Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(m => m, StringComparer.OrdinalIgnoreCase).ToList();
            }
        }

        /// <summary>The fault frequency bearings whose reference is equivalent to the given one.</summary>
        public static List<Bearing> GetEquivalentBearingsFreq(string reference)
        {
            return CachedList(BearingType.btFaultFrequency).FindAll(b => IsBearingReferenceEquivalent(b.Reference, reference));
        }

        /// <summary>
        /// Two references are equivalent when, without case, blanks and the separators - / . ,
        /// one starts with the other: "6205" matches "6205-2RS" and "6205 ZZ". An empty reference
        /// matches every bearing (the search box of the bearing list).
        /// </summary>
        public static bool IsBearingReferenceEquivalent(string reference1, string reference2)
        {
            string a = NormalizeReference(reference1);
            string b = NormalizeReference(reference2);
            if (a.Length == 0 || b.Length == 0)
                return true;
            return a.StartsWith(b, StringComparison.Ordinal) || b.StartsWith(a, StringComparison.Ordinal);
        }

        private static string NormalizeReference(string reference)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in (reference ?? string.Empty).ToUpperInvariant())
            {
                if (!char.IsWhiteSpace(c) && c != '-' && c != '/' && c != '.' && c != ',')
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private static bool SameText(string a, string b)
        {
            return string.Equals((a ?? string.Empty).Trim(), (b ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #region Changes

        /// <summary>Users with write rights may add bearings; without a login (first start) too.</summary>
        public bool AddBearingAvailable()
        {
            return BLShared.CurrentUser == null || BLShared.CurrentUser.HasWriteRights;
        }

        /// <summary>Stores a new user bearing and returns its id.</summary>
        public int? SaveUserBearing(Bearing bearing)
        {
            bearing.Status = BLShared.BearingStatusEnum.bsCustom;
            int? id = _DataAccess.SaveBearing(bearing, null);
            RefreshBearingListCache();
            return id;
        }

        public bool UpdateBearing(Bearing bearing)
        {
            bool updated = _DataAccess.UpdateBearing(bearing);
            RefreshBearingListCache();
            return updated;
        }

        public bool IsBearingReferenced(Bearing bearing)
        {
            return bearing.BearingID.HasValue && _DataAccess.IsBearingReferenced(bearing.BearingID.Value);
        }

        public bool DeleteBearing(Bearing bearing)
        {
            if (!bearing.BearingID.HasValue)
                return false;
            bool deleted = _DataAccess.DeleteBearing(bearing.BearingID.Value);
            RefreshBearingListCache();
            return deleted;
        }

        /// <summary>
        /// Import: a user bearing with the same type, manufacturer and reference is updated with
        /// the imported values, otherwise the bearing is added. Does not refresh the cache, the
        /// importer does that once at the end.
        /// </summary>
        public int? SaveOrUpdateUserBearing(Bearing bearing)
        {
            Bearing existing = new BearingDataAccess().GetBearingList(bearing.BearingType)
                               .Find(b => SameText(b.Manufacturer, bearing.Manufacturer) && SameText(b.Reference, bearing.Reference));
            bearing.Status = BLShared.BearingStatusEnum.bsCustom;
            if (existing != null)
            {
                if (existing.Status == BLShared.BearingStatusEnum.bsDefault)
                    return existing.BearingID;
                bearing.BearingID = existing.BearingID;
                _DataAccess.UpdateBearing(bearing);
                return bearing.BearingID;
            }
            return _DataAccess.SaveBearing(bearing, null);
        }

        /// <summary>
        /// Copy of a user bearing of another data folder: the bearing of this folder with the
        /// same type, manufacturer and reference, or a new user bearing with its values.
        /// </summary>
        public Bearing RestoreUserBearing(Bearing bearing)
        {
            return RestoreUserBearing(bearing, null);
        }

        private Bearing RestoreUserBearing(Bearing bearing, IDbTransaction trans)
        {
            Bearing existing = FindBearing(bearing.BearingType, bearing.Manufacturer, bearing.Reference);
            if (existing != null)
                return existing;
            Bearing copy = new Bearing(BLShared.BearingStatusEnum.bsCustom, bearing.BearingType)
            {
                Manufacturer = bearing.Manufacturer,
                Reference = bearing.Reference,
                Description = bearing.Description,
                OuterDiameter = bearing.OuterDiameter,
                InnerDiameter = bearing.InnerDiameter,
                Width = bearing.Width,
                BPFI = bearing.BPFI,
                BPFO = bearing.BPFO,
                BSF = bearing.BSF,
                FTF = bearing.FTF
            };
            _DataAccess.SaveBearing(copy, trans);
            lock (_CacheLock)
            {
                List<Bearing> list;
                if (_Cache.TryGetValue(copy.BearingType, out list))
                    list.Add(copy);
            }
            return copy;
        }

        /// <summary>
        /// Restore of a data folder: adds its user bearings and maps each old id to the id in
        /// this folder (keyed by the id and by its text, as the node restore reads both).
        /// </summary>
        public void RestoreBearings(List<Bearing> bearings, Hashtable bearingIDs, IDbTransaction trans, Statistics counter)
        {
            if (bearings == null)
                return;
            foreach (Bearing bearing in bearings)
            {
                bool known = FindBearing(bearing.BearingType, bearing.Manufacturer, bearing.Reference) != null;
                Bearing restored = RestoreUserBearing(bearing, trans);
                if (!known && counter != null)
                    counter.NewBearingTypes++;
                if (bearing.BearingID.HasValue && bearingIDs != null)
                {
                    bearingIDs[bearing.BearingID.Value] = restored.BearingID.Value;
                    bearingIDs[bearing.BearingID.Value.ToString()] = restored.BearingID.Value.ToString();
                }
            }
        }

        #endregion
    }
}
