/*
 * A plain data holder for one asset record: name, tag guid, description, serial number, optional
 * parent, location, type and model keys, and a sort order. Every field starts as null, an empty
 * string, Guid.Empty or zero. AssetDataAccess.SaveAsset writes name, description, serial number,
 * parent, type, model and sort order into the asset table. AssetBusinessLogic copies TagId and
 * LocationId into a separate AsssetReadable row instead.
 */
using System;

namespace UltraWave_Suite.Asset
{
    public class Asset
    {
        #region "variables"
        /// <summary>
        /// Null until a key is assigned; the insert in AssetDataAccess never reads it.
        /// </summary>
        private int? _id = null;
        private string _name = string.Empty;
        private Guid _tagid = Guid.Empty;
        private string _description = string.Empty;
        private string _serialnumber = string.Empty;
        /// <summary>
        /// A null parent is written as the SQL keyword null; the export sets either this or
        /// LocationId, never both.
        /// </summary>
        private int? _parentId = null;
        /// <summary>
        /// Not written to the asset table; AssetBusinessLogic copies it into the readable row only
        /// when it has a value.
        /// </summary>
        private int? _locationId = null;
        private int? _assetType = null;
        private int? _assetModel = null;
        private int _sortOrder = 0;
        #endregion

        #region "public"

        public int? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public Guid TagId
        {
            get { return _tagid; }
            set { _tagid = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string SerialNumber
        {
            get { return _serialnumber; }
            set { _serialnumber = value; }
        }

        public int? ParentId
        {
            get { return _parentId; }
            set { _parentId = value; }
        }

        public int? LocationId
        {
            get { return _locationId; }
            set { _locationId = value; }
        }

        public int? AssetType
        {
            get { return _assetType; }
            set { _assetType = value; }
        }

        public int? AssetModel
        {
            get { return _assetModel; }
            set { _assetModel = value; }
        }

        public int SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }
        #endregion
    }
}
