using System;
using System.Collections.Generic;
using System.Linq;
using UltraWave_Suite.Persistency.Model.Filters;
using UltraWave_Suite.Persistency.Model;
using System.Globalization;
using System.Threading;

namespace UltraWave_Suite.Persistency.DAL
{
    /// <summary>
    /// Facade class for persistence layer
    /// </summary>
    /// <remarks>
    /// This class implements the IPersistenceFacade interface and its interface.
    /// It acts like a proxy and holds internaly concrete implementations and 
    /// can be used by the client to handle persistence.
    /// <pre>
    ///     IPersistenceFacade persistenceFacade = PersistenceFacade.GetInstance;
    ///     List&lt;object&gt; nodes = persistenceFacade.Get(className);
    /// </pre>
    /// </remarks>
    public class PersistenceFacade : IPersistenceFacade {
	    #region Members
		
		#region Singleton
		/// <summary>
		/// Single shared facade that all clients go through.
		/// </summary>
		private static PersistenceFacade m_facade;
		#endregion

		/// <summary>
		/// The concrete layer that every call below is handed to unchanged.
		/// </summary>
		private IPersistenceFacade m_persistantLayer;
		
		private PersistenceLayerFactory.PersistenceLayerType m_type;
		protected int m_level;
		private int m_callDepth = 0;
		#endregion

		#region Constructor
		
		/// <summary>
		/// Private so that instances come only from GetInstance.
		/// </summary>
		private PersistenceFacade() {
			
            // Sets the culture of the thread that first touches the facade, so number and date
            // formatting on that thread uses en-US rules, such as '.' as the decimal point, from
            // then on.
            CultureInfo cInfo = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = cInfo;
			
			m_type = PersistenceLayerFactory.PersistenceLayerType.PostGreSQL;
			// Fetches the shared PostgreSQL layer; the first fetch creates it and all its mappers.
			m_persistantLayer = PersistenceLayerFactory.GetPersistenceLayer(m_type);
		}
		#endregion
		#region Methods

		#region ReloadPerformanceCaches
		/// <summary>
		/// Clears the caches of all mappers
		/// </summary>
		public void ClearCache() {
			// Empties every mapper cache; the next reads go to storage.
			m_persistantLayer.ClearCache();
		}
        public void ReloadPerformanceCaches()
        {
            // Refills only the node caches, as done in the layer.
            m_persistantLayer.ReloadPerformanceCaches();
        }

		#endregion
		
		#region Get
	    public List<object> Get(string className) {
	    	return m_persistantLayer.Get(className);
	    }

		public List<object> Get(object entity, string className) {
			return m_persistantLayer.Get(entity, className);
		}
		
		/// <summary>
		/// Returns concrete objects from the received type
        /// Done mainly by the cache or funcionality so it works only with a string
		/// </summary>
		/// <param name="entity"></param>
		/// <remarks> Eg.
		/// <pre>
		///  PersistenceFacade persistenceFacade = PersistenceFacade.GetInstance;
		///  List&lt;object&gt; list = persistenceFacade.Get(entity, filterObj, className);
		/// </pre>
		/// </remarks>
		/// <returns></returns>
  		public List<Object> Get(object entity, object filterObj, string className) {
  			// Filter types accepted depend on the mapper for className.
  			return m_persistantLayer.Get(entity, filterObj, className);
  		}
  		
		public List<object> Get(object entity, object filterObj1, object filterObj2, string className) {
			return m_persistantLayer.Get(entity, filterObj1, filterObj2, className);
		}

		/// <summary>As Get(entity, filterObj1, filterObj2, className), keeping only objects of type T.</summary>
		public List<object> Get<T>(object entity, object filterObj1, object filterObj2, string className) {
			return Get(entity, filterObj1, filterObj2, className).Where(o => o is T).ToList();
		}
		
        /// <summary>
        /// Returns one concrete object from the received type
        /// Done mainly by the cache or funcionality so it works only with a string
        /// </summary>
        /// <param name="uid"></param>
        /// <pre>
        ///     object foundMeasurement = persistenceFacade.Get(Guid, className);
        /// </pre>
        /// <returns></returns>
		public object Get(Guid uid, string className) {
			// Served from the mapper's cache when present, otherwise from storage.
			return m_persistantLayer.Get(uid, className);
		}
		#endregion

		#region Store
        /// <summary>
        /// Stores serializable entities in the database.
        /// </summary>
        /// <param name="obj"></param>
        /// <pre>
        ///     persistenceFacade.Set(obj);
        /// </pre>
		public void Set(object obj) {
			// The mapper is chosen by the object's runtime type name, not by a class name
			// argument.
			m_persistantLayer.Set(obj);
		}
        #endregion

        #region Remove
        /// <summary>
        /// Deletes the received entity.
        /// The delete propagates to the dependants as long as they are not in use anymore
        ///
        /// </summary>
        public void Remove(object obj, bool isRealDelete)
        {
            // isRealDelete is passed through to the mapper unchanged.
            m_persistantLayer.Remove(obj, isRealDelete);
        }

        public void Remove(object obj, object objFilter, bool isRealDelete)
        {
            m_persistantLayer.Remove(obj, objFilter, isRealDelete);
        }
        #endregion

        #region Recreate
        /// <summary>
        /// Deletes and recreates a table of an specific class.
        /// ATTENTION: DATA LOSS!!!
        /// </summary>
        /// <param name="className"></param>
		public void RecreateTable(string className) {
            // Drops and rebuilds the table, losing all rows of that class.
            m_persistantLayer.RecreateTable(className);
		}

        /// <summary>
        /// Deletes and recreates all tables.
        /// ATTENTION: DATA LOSS!!!
        /// </summary>
		public void RecreateDatabase() {
			// Rebuilds every registered table.
			m_persistantLayer.RecreateDatabase();
		}
		#endregion
		#endregion
		#region Properties

		#region Singleton
		/// <summary>
		/// Lazy creation without locking; the first access from two threads at once can build two
		/// facades.
		/// </summary>
		public static PersistenceFacade GetInstance {
			get {
				if (m_facade == null) {
					// The first creation also sets the calling thread's culture.
					m_facade = new PersistenceFacade();
				}
				return m_facade;
			}
		}
		#endregion
		
        /// <summary>
        /// The type of the persitence layer to be used.
        /// </summary>
        public PersistenceLayerFactory.PersistenceLayerType Type {
			get {
                return m_type;
            }
			// Setting the type also swaps the layer used for all later calls.
			set {
                m_type = value;
                // Throws for a type that the factory does not know, after m_type has already been
                // changed.
                m_persistantLayer = PersistenceLayerFactory.GetPersistenceLayer(value);
            }
		}
		
		/// <summary>
		/// The level of laziness.
		/// </summary>
		public int LazynessLevel {
			get {
                return m_level;
            }
			set {
				m_level = value;
            }
		}

		/// <summary>
		/// The calldepth
		/// </summary>
		public int CallDepth {
			get {return m_callDepth;}
			set {m_callDepth = value;}
		}
		#endregion
	}
}
