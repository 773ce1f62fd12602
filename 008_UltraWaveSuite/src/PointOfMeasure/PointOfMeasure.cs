/*
 * Data holder for one point of measure: the names start empty, the three asset references are
 * nullable ints, SortOrder defaults to 0 and Tagid to Guid.Empty until set.
 */
using System;

namespace UltraWave_Suite.PointOfMeasure
{
    public class PointOfMeasure
    {
        private string _name = string.Empty;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _description = string.Empty;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Null here, as in the other two asset fields, is written as SQL NULL by
        /// SavePointOfMeasure; any number is written as its digits.
        /// </summary>
        private int? _assetReadable = null;
        public int? AssetReadable
        {
            get { return _assetReadable; }
            set { _assetReadable = value; }
        }

        private int? _assetDataReaderType = null;
        public int? AssetDataReaderType
        {
            get { return _assetDataReaderType; }
            set { _assetDataReaderType = value; }
        }

        private int? _assetSensor = null;
        public int? AssetSensor
        {
            get { return _assetSensor; }
            set { _assetSensor = value; }
        }

        /// <summary>
        /// Not nullable, so an unset sort order is saved as 0.
        /// </summary>
        private int _sortOrder;
        public int SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }
        /// <summary>
        /// Saved as its string form inside quotes in the insert's tagid column.
        /// </summary>
        private Guid _tagid = System.Guid.Empty;
        public System.Guid Tagid
        {
            get { return _tagid; }
            set { _tagid = value; }
        }
    }
}
