using System.Collections.Generic;

namespace UltraWave_Suite.Persistency.Model.Filters
{
    /// <summary>
    /// Filter that selects items by a list of guids given as strings.
    /// </summary>
    class GuidListFilter
    {
        /// <summary>
        /// List of guid you wan to get
        /// </summary>
        private string[] m_GuidList;
        /// <summary>
        /// The array is stored as given, so later changes by the caller are seen through
        /// p_GuidList.
        /// </summary>
        public GuidListFilter(string[] Guids)
        {
            m_GuidList = Guids;
        }
        /// <summary>
        /// List of guid you wan to get
        /// </summary>
        public string[] p_GuidList
        {
            get
            {
                return m_GuidList;
            }
        }
    }
}
