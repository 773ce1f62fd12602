using System;
using System.Collections.Generic;

namespace UltraWave_Suite.Persistency.DAL
{
    /// <summary>
    /// One mapper per persisted class: reads, writes and removes its objects and keeps a cache.
    /// </summary>
    interface IMapper
    {
        void ClearCache();
        List<object> Get();
        List<object> Get(object entity);
        List<object> Get(object entity, object filter);
        List<object> Get(object entity, object filter1, object filter2);
        object Get(Guid uid);
        object GetFromStorage(Guid uid);
        bool ExistInStorage(Guid uid);
        void Set(object obj);
        void Remove(object obj, bool isRealDelete);
        void Remove(object obj, object objFilter, bool isRealDelete);
        void RecreateTable();
    }
}
