using System.Xml.Serialization;

namespace UltraWave_Suite.Narration
{
    /// <summary>
    /// A message of a message folder. The fields are those of the stored narrative
    /// (Persistency.Model.Narrative); this adds the names the message forms and events use.
    /// </summary>
    public class Narrative : Persistency.Model.Narrative
    {
        public Narrative() : base() { }

        public Narrative(int? folderId, int? id, string message, int number, int order, bool isDefault)
            : base(folderId, id, message, number, order, isDefault) { }

        [XmlIgnore]
        public int? Id { get { return m_id; } set { m_id = value; } }

        [XmlIgnore]
        public int? FolderId { get { return m_folderId; } set { m_folderId = value; } }

        [XmlIgnore]
        public string Message { get { return m_message; } set { m_message = value; } }

        [XmlIgnore]
        public int? Order { get { return m_order; } set { m_order = value; } }

        /// <summary>NarrativeBusinessLogic.NarraEnumId as a number; UserEvent for a user's message.</summary>
        [XmlIgnore]
        public int DefaultMessageNumber { get { return m_number ?? 0; } set { m_number = value; } }

        [XmlIgnore]
        public bool? IsDefault { get { return m_is_default_message; } set { m_is_default_message = value; } }

        public override string ToString()
        {
            return Message;
        }
    }
}
