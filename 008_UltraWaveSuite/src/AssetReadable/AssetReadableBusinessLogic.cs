/*
 * Passes a readable row straight through to AssetReadableDataAccess and returns the key it
 * produces.
 */
namespace UltraWave_Suite.AssetReadable
{
    public class AssetReadableBusinessLogic
    {
        #region "local variables"
        private AssetReadableDataAccess _assetReadableDataAccess = new AssetReadableDataAccess();
        #endregion
        #region "public"

        public int? SaveAssetReadable(AsssetReadable assetReadable)
        {
            
            return _assetReadableDataAccess.SaveAssetReadable(assetReadable);
        }
        #endregion
    }
}
