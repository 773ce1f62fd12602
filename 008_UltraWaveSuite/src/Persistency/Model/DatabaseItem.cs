/*
 * Base of the persisted model objects. It carries a guid identity and a nullable active flag, and
 * the copy constructor passes both on to derived copies.
 */
using System;

namespace UltraWave_Suite.Persistency.Model
{
    public class DatabaseItem
    {
        public Guid m_guid { get; set; }
        public bool? m_isActive { get; set; }
        public DatabaseItem() { }
        public DatabaseItem(DatabaseItem item)
        {
            m_guid = item.m_guid;
            m_isActive = item.m_isActive;
        }

        #region ToString
        public override string ToString()
        {
            return String.Format("guid {0}, isActive {1}", m_guid, m_isActive);
        }
        #endregion
    }
}
