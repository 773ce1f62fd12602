using System;

namespace UltraWave_Suite.Persistency.DAL
{
    /// <summary>
    /// Abstract Factory class for creation of persistence layers.
    /// </summary>
    public abstract class PersistenceLayerFactory {

        #region Types

        #region PersistenceLayerType enum
        /// <summary>
        /// Provides types of persistence layers which are currently supportet.
        /// </summary>
        public enum PersistenceLayerType {
            PostGreSQL
        }
        #endregion
        #endregion

        #region Methods

        #region GetPersitanceLayer
        /// <summary>
        /// Returns an implementation of IPersistenceFacade based on the layerType parameter 
        /// (returns singleton instance).
        /// </summary>
        /// <param name="layerType"></param>
        /// <returns></returns>
        public static IPersistenceFacade GetPersistenceLayer(PersistenceLayerType layerType) {
            // Only PostgreSQL is supported; any other value throws.
            if (layerType == PersistenceLayerType.PostGreSQL) {
                // Returns the shared instance, so repeated calls yield the same layer and caches.
                return PostGreSQLPersistenceLayer.GetInstance;
            }
			throw new Exception("PersistenceLayerType unknown");
        }
        #endregion
        #endregion
    }
}
