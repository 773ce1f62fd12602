using System;

namespace UltraWave_Suite.Views.TreeView
{
    /// <summary>
    /// An event of a node as the event list and the reading filters show it.
    /// </summary>
    public class EventView
    {
        public int? EventID { get; set; }
        public int? NodeID { get; set; }
        public DateTime EventDateTime { get; set; }
        public string EventDescription { get; set; } = string.Empty;
        /// <summary>EventBusinessLogic.EventMessageStatus as a number (manual, automatic...).</summary>
        public int EventStatus { get; set; }
    }
}
