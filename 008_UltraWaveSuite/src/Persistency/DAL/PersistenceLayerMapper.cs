using System;
using System.Linq;
using UltraWave_Suite.Persistency.Model.Filters;
using System.Collections.Generic;

namespace UltraWave_Suite.Persistency.DAL {
    /// <summary>
    /// Abstract class to implement the basic functionality of an mapper. It stores cached objects 
    /// stored within this runtime and provide some common functions of an mapper.
    /// </summary>
    abstract class PersistenceLayerMapper : IMapper {

        #region Members
        //Implemented generic cache list dicitionary
        private Dictionary<String, Object> m_cache_list = new Dictionary<String, Object>();
        /// <summary>
        /// Flag shows, if storage and current cached objects are diffrent. Reset at cache clear event or new data stored.
        /// </summary>
        protected bool m_data_sync;
        #endregion

        #region Methods

        #region ClearCache
        /// <summary>
        /// Deletes all objects currently in cache.
        /// </summary>
        public virtual void ClearCache()
        {
            // After this, Get(Guid) misses the cache until something is cached again.
            m_cache_list.Clear();
            // Marks cache and storage as no longer known to match.
            m_data_sync = false;
        }
        #endregion

        #region Get
        /// <summary>
        /// Gets all objects which are in cache.
        /// </summary>
        /// <returns>List of objects which are in cache.</returns>
        public abstract List<object> Get(object entity);

        /// <summary>
        /// Filters the cached objects with an specific filter and returns the result.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>List of objects which are filtered by the filter parameter.</returns>
        public abstract List<object> Get(object entity, object filter);

        /// <summary>
        /// Filters the cached objects with two specific filters and returns the result.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>List of objects which are filtered by the filter parameter.</returns>
        public abstract List<object> Get(object entity, object filter1, object filter2);

        /// <summary>
        /// Get all objects from the storage technique
        /// </summary>
        /// <returns>A list of all objects</returns>
        public abstract List<object> Get();

        /// <summary>
        /// Stores the received obj into memory and to persistency layer.
        /// This method is a helper to save the cache back to persistency.
        /// </summary>
        /// <param name="obj"></param>
        public abstract void Set(object obj);

        /// <summary>
        /// Retrieves an entity from a persistency layer of a concrete mapper (abstract method needs to be defined).
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public abstract object GetFromStorage(Guid uid);

        /// <summary>
        /// Checks if an entity is saved in the storage technique.
        /// </summary>
        /// <param name="uid"></param>
        /// <returns>(true or false)</returns>
        public abstract bool ExistInStorage(Guid uid);

        /// <summary>
        /// Retrieves an entity from a persistence layer, first the method checkes the cache,
        /// if the guid is not existent there the deligate method GetFromStorage is called.
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public virtual object Get(Guid uid) {
            // The guid is turned to the same string form used for the cache keys.
            if (m_cache_list.ContainsKey(uid.ToString())) {
                return m_cache_list[uid.ToString()];
            }
            // The result for a guid that is in neither cache nor storage is up to the concrete
            // mapper.
            return GetFromStorage(uid);
        }
        #endregion

        #region Remove
        /// <summary>
        /// Delete an entity from the persistency layer, first the entity is deleted from the
        /// storage technique, to prevent referential integrity issues, afterwards it is removed from cache.
        /// </summary>
        /// <param name="obj"></param>
        /// <remarks>
        /// Only call ClearCache at handlers which moves sibling objects!
        /// </remarks>
        public abstract void Remove(object obj, bool isRealDelete);

        /// <summary>
        /// Delete the fields matching the entity and filter in the persistence layer, , first the entity is deleted from the
        /// storage technique, to prevent referential integrity issues, afterwards they are removed from cache.
        /// </summary>
        /// <param name="obj"></param>
        /// <remarks>
        /// Only call ClearCache at handlers which moves sibling objects!
        /// </remarks>
        public abstract void Remove(object obj, object objFilter, bool isRealDelete);
        #endregion

        #region RecreateTable
        /// <summary>
        /// Deletes and recreates a table for the current class in the asscoiated concrete peristency implementation.
        /// ATTENTION: DATA LOSS!!!
        /// </summary>
        public abstract void RecreateTable();
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// The cached objects, keyed by guid.
        /// </summary>
        protected Dictionary<String, Object> cacheList
        {
            get { return m_cache_list; }
            set { m_cache_list = value; }
        }
        #endregion
    }
}
