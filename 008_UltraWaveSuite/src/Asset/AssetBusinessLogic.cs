/*
 * Saves an asset and then links it to its tag and location through a new readable row, using the
 * data-access classes of both namespaces in that order.
 */
using UltraWave_Suite.AssetReadable;

namespace UltraWave_Suite.Asset
{
    public class AssetBusinessLogic
    {
        #region "Local variables"
        private AssetReadableBusinessLogic _assetReadableManager = new AssetReadableBusinessLogic();
        private AssetDataAccess _assetDataAccess = new AssetDataAccess();
        #endregion
        #region "public"

        public int? SaveAsset(Asset _Asset)
        {
            // The asset must be inserted first, because its new key becomes the readable row's
            // Asset value.
            int? _assetKey = _assetDataAccess.SaveAsset(_Asset);

            AsssetReadable _assetReadable = new AsssetReadable();
            _assetReadable.Asset = _assetKey;
            _assetReadable.TagId = _Asset.TagId;
            if (_Asset.LocationId.HasValue)
                _assetReadable.Location = _Asset.LocationId;

            // The caller receives the readable row's key, not the asset table key.
            return _assetReadableManager.SaveAssetReadable(_assetReadable);
        }

        #endregion
    }
}
