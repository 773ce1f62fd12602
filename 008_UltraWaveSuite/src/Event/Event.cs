using System;

namespace UltraWave_Suite.Event
{
    /// <summary>
    /// An event of a node (tbl_mast_events): a dated message, typed by the user or written
    /// automatically from a narrative message.
    /// </summary>
    public class Event
    {
        public Nullable<int> EventID { get; set; }
        public Nullable<int> NodeID { get; set; }
        public DateTime EventDateTime { get; set; } = DateTime.Now;
        public string EventDescription { get; set; } = string.Empty;

        /// <summary>
        /// The description as a graph annotation shows it: its first line, at most 40 characters.
        /// </summary>
        public string EventDescriptionToDisplay
        {
            get
            {
                string text = (EventDescription ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries) is string[] lines && lines.Length > 0 ? lines[0] : string.Empty;
                return text.Length > 40 ? text.Substring(0, 37) + "..." : text;
            }
        }

        /// <summary>The narrative number (NarrativeBusinessLogic.NarraEnumId) the event was made from; 0 for a typed one.</summary>
        public int NarrativeId { get; set; }

        /// <summary>EventBusinessLogic.EventMessageStatus as a number.</summary>
        public int Status { get; set; }

        /// <summary>The message folder and message a user message event was picked from.</summary>
        public Nullable<int> FolderID { get; set; }
        public Nullable<int> MessageID { get; set; }

        public override string ToString()
        {
            return string.Format("{0} {1}", EventDateTime.ToString("yyyy/MM/dd HH:mm"), EventDescription);
        }
    }
}
