/*
 * A plain record that ties an asset key to an optional location key and a tag guid. It is built by
 * AssetBusinessLogic.SaveAsset and written by AssetReadableDataAccess, which uses only Asset,
 * Location and TagId. Every value starts as null or Guid.Empty.
 */
using System;

namespace UltraWave_Suite.AssetReadable
{
    public class AsssetReadable
    {
        #region "local variables"
        private int? _id = null;
        /// <summary>
        /// Holds the asset table key returned by AssetDataAccess.SaveAsset.
        /// </summary>
        private int? _asset = null;
        /// <summary>
        /// Set only when the asset has a LocationId; otherwise the insert writes null.
        /// </summary>
        private int? _location = null;
        /// <summary>
        /// Written into the SQL inside quotes, in the guid's standard hyphenated string form.
        /// </summary>
        private Guid _tagid = Guid.Empty;
        private int? _original_id = null;
        private int? _original_parent = null;
        #endregion
        #region "public"

        public int? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int? Asset
        {
            get { return _asset; }
            set { _asset = value; }
        }

        public int? Location
        {
            get { return _location; }
            set { _location = value; }
        }

        public Guid TagId
        {
            get { return _tagid; }
            set { _tagid = value; }
        }

        public int? OriginalID
        {
            get { return _original_id; }
            set { _original_id = value; }
        }

        public int? OriginalParent
        {
            get { return _original_parent; }
            set { _original_parent = value; }
        }
        #endregion
    }
}
