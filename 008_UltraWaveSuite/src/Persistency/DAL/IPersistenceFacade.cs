using System;
using System.Collections.Generic;

namespace UltraWave_Suite.Persistency.DAL
{
    /// <summary>
    /// What a persistence layer offers: the mapper of a class is chosen by its class name.
    /// </summary>
    public interface IPersistenceFacade
    {
        void ClearCache();
        void ReloadPerformanceCaches();
        List<object> Get(string className);
        List<object> Get(object entity, string className);
        List<object> Get(object entity, object filterObj, string className);
        List<object> Get(object entity, object filterObj1, object filterObj2, string className);
        object Get(Guid uid, string className);
        void Set(object obj);
        void Remove(object obj, bool isRealDelete);
        void Remove(object obj, object objFilter, bool isRealDelete);
        void RecreateTable(string className);
        void RecreateDatabase();
    }
}
