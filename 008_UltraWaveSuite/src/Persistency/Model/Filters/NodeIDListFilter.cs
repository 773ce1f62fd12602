using System.Collections.Generic;

namespace UltraWave_Suite.Persistency.Model.Filters
{
    /// <summary>
    /// Filter that selects items by a list of node ids given as strings.
    /// </summary>
    class NodeIDListFilter
    {
        /// <summary>
        /// List of node_id's you want to get
        /// </summary>
        private string[] m_NodeIDList;
        /// <summary>
        /// The array is kept by reference, not copied, and may be null if the caller passes null.
        /// </summary>
        public NodeIDListFilter(string[] NodeIDS)
        {
            m_NodeIDList = NodeIDS;
        }
        /// <summary>
        /// List of node_id in the string form
        /// </summary>
        public string[] p_NodeIDList
        {
            get
            {
                return m_NodeIDList;
            }
        }
    }
}
