using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.Persistency.DAL {
    /// <summary>
    /// Abstract class for implementation of IPersistenceFacade interface for all kind of persistence layers.
    /// Similar to strategy pattern, this layer provides all mappers for this persistence layer techniqe.
    /// </summary>
    abstract class AbstractPersistenceLayer : IPersistenceFacade {
        /// <summary>
        /// Mapper per class, keyed by class name; every call below looks up its mapper here.
        /// </summary>
        public Hashtable m_mappers;

        /// <summary>
        /// Called from the base constructor, so it runs before the derived constructor body; it
        /// must not rely on derived instance fields set there.
        /// </summary>
        public abstract Hashtable GetMappers();

        public AbstractPersistenceLayer()
        {
            m_mappers = this.GetMappers();
        }

        #region PerformanceCache

        /// <summary>
        /// Clears and refills the caches of the hierarchical node types only; other mappers keep
        /// their caches.
        /// </summary>
        public void ReloadPerformanceCaches()
        {
            //Go through the list of mappers and, in case of a hirachical node,
            //clear and reload the cache
            foreach (String key in m_mappers.Keys)
            {
                // Only these three class names are reloaded; a new hierarchical node type must be
                // added here to be reloaded.
                if (key == DatabaseNode.className || key == Node.TreeNode.className || key == MeasurementNode.className)
                {
                    IMapper m = (IMapper)m_mappers[key];
                    // Clearing first makes the following Get read from storage instead of the old
                    // cache.
                    m.ClearCache();
                    // The result is discarded; the call is made only to refill the mapper's cache.
                    m.Get();
                }
            }
        }
        #endregion
        #region Metods

        #region ClearCache

        /// <summary>
        /// Clears the cache of all mappers.
        /// </summary>
        public void ClearCache()
        {
            // Hits every registered mapper, so no key can be missing here.
            foreach (String key in m_mappers.Keys)
            {
                this.ClearCache(key);
            }
        }

        /// <summary>
        /// Clears the cache of a specific class.
        /// </summary>
        /// <param name="className"></param>
        private void ClearCache(string className)
        {
            // An unknown class name is logged and then raised as an error rather than ignored.
            if (!m_mappers.ContainsKey(className))
            {
                Log.Instance.LogMsg(String.Format("Unhandled class type ({0}) in DAL.", className), Log.Level.Error);
                throw new Exception(String.Format("Unhandled class type ({0}) in DAL.", className));
            }
            IMapper mapper = (IMapper)m_mappers[className];
            mapper.ClearCache();
        }
        #endregion

        #region Get
        /// <summary>
        /// Returns all objects of the named class; an unregistered class name throws after logging.
        /// </summary>
        public List<object> Get(string className)
        {
            if (!m_mappers.ContainsKey(className))
            {
                Log.Instance.LogMsg(String.Format("Unhandled class type ({0}) in DAL.", className), Log.Level.Error);
                throw new Exception(String.Format("Unhandled class type ({0}) in DAL.", className));
            }
            IMapper mapper = (IMapper)m_mappers[className];
            return mapper.Get();
        }

        /// <summary>
        /// Passes the entity to the mapper, whose meaning of it depends on the concrete mapper.
        /// </summary>
        public List<Object> Get(object entity, string className)
        {
            if (!m_mappers.ContainsKey(className))
            {
                Log.Instance.LogMsg(String.Format("Unhandled class type ({0}) in DAL.", className), Log.Level.Error);
                throw new Exception(String.Format("Unhandled class type ({0}) in DAL.", className));
            }
            IMapper mapper = (IMapper)m_mappers[className];
            return mapper.Get(entity);
        }

        /// <summary>
        /// One filter object is handed through unchanged; the mapper decides which filter types it
        /// accepts.
        /// </summary>
        public List<object> Get(object entity, object filter, string className)
        {
            if (!m_mappers.ContainsKey(className))
            {
                Log.Instance.LogMsg(String.Format("Unhandled class type ({0}) in DAL.", className), Log.Level.Error);
                throw new Exception(String.Format("Unhandled class type ({0}) in DAL.", className));
            }
            IMapper mapper = (IMapper)m_mappers[className];
            return mapper.Get(entity, filter);
        }

        /// <summary>
        /// Two filter objects are handed through unchanged to the mapper.
        /// </summary>
        public List<object> Get(object entity, object filterObj1, object filterObj2, string className)
        {
            if (!m_mappers.ContainsKey(className))
            {
                Log.Instance.LogMsg(String.Format("Unhandled class type ({0}) in DAL.", className), Log.Level.Error);
                throw new Exception(String.Format("Unhandled class type ({0}) in DAL.", className));
            }
            IMapper mapper = (IMapper)m_mappers[className];
            return mapper.Get(entity, filterObj1, filterObj2);
        }

        /// <summary>
        /// Retrieves an entity from the storage technique of the concrete layer.
        /// It returns the object of the given class with the given guid.
        /// </summary>
        /// <returns></returns>
        public object Get(Guid uid, string className)
        {
            // Unknown class names throw before any cache or storage lookup.
            if (!m_mappers.ContainsKey(className))
            {
                Log.Instance.LogMsg(String.Format("Unhandled class type ({0}) in DAL.", className), Log.Level.Error);
                throw new Exception(String.Format("Unhandled class type ({0}) in DAL.", className));
            }
            IMapper mapper = (IMapper)m_mappers[className];
            // The mapper checks its cache first and then storage.
            return mapper.Get(uid);
        }
        #endregion

        #region Set
        /// <summary>
        /// Stores generic object in the storage technique of the concrete layer.
        /// </summary>
        /// <param name="obj"></param>
        public void Set(object obj)
        {
            // The mapper is chosen by the runtime type's short name, so a subclass without its own
            // mapper entry throws even when its base type is registered.
            Type objectType = obj.GetType();
            if (!m_mappers.ContainsKey(objectType.Name))
            {
                Log.Instance.LogMsg(String.Format("Unhandled class type ({0}) in DAL.", objectType.Name), Log.Level.Error);
                throw new Exception(String.Format("Unhandled class type ({0}) in DAL.", objectType.Name));
            }
            ((IMapper)m_mappers[objectType.Name]).Set(obj);
        }
        #endregion

        #region Remove
        /// <summary>
        /// Deletes an entity from the storage technique of the concrete layer.
        /// </summary>
        /// <param name="obj"></param>
        public void Remove(object obj, bool isRealDelete)
        {
            // Same lookup by runtime type name as Set; namespaces are ignored, so two types with
            // the same short name would share one key.
            Type objectType = obj.GetType();
            if (!m_mappers.ContainsKey(objectType.Name))
            {
                Log.Instance.LogMsg(String.Format("Unhandled class type ({0}) in DAL.", objectType.Name), Log.Level.Error);
                throw new Exception(String.Format("Unhandled class type ({0}) in DAL.", objectType.Name));
            }
            ((IMapper)m_mappers[objectType.Name]).Remove(obj, isRealDelete);
        }

        /// <summary>
        /// Removes matches of the object and filter; the mapper is still chosen by the object's
        /// runtime type.
        /// </summary>
        public void Remove(object obj, object objFilter, bool isRealDelete)
        {
            Type objectType = obj.GetType();
            if (!m_mappers.ContainsKey(objectType.Name))
            {
                Log.Instance.LogMsg(String.Format("Unhandled class type ({0}) in DAL.", objectType.Name), Log.Level.Error);
                throw new Exception(String.Format("Unhandled class type ({0}) in DAL.", objectType.Name));
            }
            ((IMapper)m_mappers[objectType.Name]).Remove(obj, objFilter, isRealDelete);
        }
        #endregion

        #region RecreateTable
        /// <summary>
        /// Deletes and recreates a table of an specific class.
        /// ATTENTION: DATA LOSS!!!
        /// </summary>
        /// <param name="className"></param>
        public void RecreateTable(string className)
        {
            // Checked before the drop, so an unknown name loses no data.
            if (!m_mappers.ContainsKey(className))
            {
                Log.Instance.LogMsg(String.Format("Unhandled class type ({0}) in DAL.", className), Log.Level.Error);
                throw new Exception(String.Format("Unhandled class type ({0}) in DAL.", className));
            }
            ((IMapper)m_mappers[className]).RecreateTable();
        }
        #endregion

        #region RecreateDatabase
        /// <summary>
        /// Deletes and recreates all tables within the database.
        /// ATTENTION: DATA LOSS!!!
        /// </summary>
        public void RecreateDatabase()
        {
            // Rebuilds every registered table in hashtable order, which is not defined; tables
            // that depend on each other get no ordering guarantee.
            foreach (String key in m_mappers.Keys)
            {
                ((IMapper)m_mappers[key]).RecreateTable();
            }
        }

        #endregion
        #endregion
    }

}
