/*
 * Wraps one OrderBy value as a filter object. The value is set only in the constructor and read
 * only through p_order_By, so an instance cannot change.
 */
using System;

namespace UltraWave_Suite.Persistency.Model.Filters
{
    public class OrderFilter
    {
        /// <summary>
        /// Specifies the order 
        /// </summary>
        private OrderBy m_orderBy;

        public OrderBy p_order_By
        {
            get { return m_orderBy; }
        }

        public OrderFilter(OrderBy orderBy)
        {
            this.m_orderBy = orderBy;
        }

        #region ToString
        public override string ToString()
        {
            return String.Format("orderBy {0}", m_orderBy);
        }
        #endregion
    }
}
