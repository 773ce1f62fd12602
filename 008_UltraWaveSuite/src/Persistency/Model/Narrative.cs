/*
 * Persisted narrative message. It adds folder, id, text, order, number and a default flag to the
 * guid and active state of DatabaseItem.
 */
using System;
using UltraWave_Suite.Narration;

namespace UltraWave_Suite.Persistency.Model
{
    public class Narrative : DatabaseItem
    {
        public int? m_folderId { get; set; }
        public int? m_id { get; set; }
        public string m_message { get; set; }
        public int? m_order { get; set; }
        public int? m_number { get; set; }
        public bool? m_is_default_message { get; set; }
        /// <summary>
        /// Derived, not stored: true whenever m_number differs from the hash code of the
        /// DataNotCollected enum member. A null m_number also gives true, because null compared
        /// with an int is unequal.
        /// </summary>
        public bool? m_is_device_message
        {
            get
            {
                return m_number != NarrativeBusinessLogic.NarraEnumId.DataNotCollected.GetHashCode();
            }
        }


        /// <summary>
        /// Unlike the parameterized constructor, this one fills in an empty message, order 0,
        /// number 0 and default false.
        /// </summary>
        public Narrative() : base() 
        {
            this.m_folderId = null;
            this.m_id = null;           this.m_message = String.Empty;
            this.m_order = 0;           this.m_number = 0;              this.m_is_default_message = false;

        }

        /// <summary>
        /// No item is passed to the base here, so the guid stays Guid.Empty and isActive stays
        /// null.
        /// </summary>
        public Narrative(int? folderId, int? id, string message, int number, int order, bool isDefault)
        {
            this.m_folderId = folderId;
            this.m_message = message;
            this.m_id = id;
            this.m_number = number;
            this.m_order = order;
            this.m_is_default_message = isDefault;
        }
        public Narrative(Narrative narrative) : base (narrative) 
        {
            m_folderId = narrative.m_folderId;
            m_id = narrative.m_id;
            m_message = narrative.m_message;
            m_order = narrative.m_order;
            m_number = narrative.m_number;
            m_is_default_message = narrative.m_is_default_message;
        }

        #region Converter

        public static string className
        {
            get { return "Narrative"; }
        }
        #endregion

        #region ToString
        public override string ToString()
        {
            return String.Format("id {0}, message {1}, {2}", m_id, m_message, base.ToString());
        }
        #endregion
    }
}
