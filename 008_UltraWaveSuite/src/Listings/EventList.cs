/*
 * Holds one event for a node: its ids, node path, description and timestamp. EventDate has no
 * setter. It formats EventDateTime as a short date in the culture held by BLShared.PCCulture, so
 * changing that culture changes the text without changing the stored time.
 */
using System;

namespace UltraWave_Suite.Listings
{
    public class EventList
    {
        public EventList()
        {
        }

        int _EventID = 0;
        public int EventID
        {
            get { return _EventID; }
            set { _EventID = value; }
        }
        int _NodeID = 0;
        public int NodeID
        {
            get { return _NodeID; }
            set { _NodeID = value; }
        }
        string _NodePath = string.Empty;
        public string NodePath
        {
            get { return _NodePath; }
            set { _NodePath = value; }
        }
        public string EventDate //EventDateTime in dtString format
        {
            get { return String.Format(UltraWave_Suite.Base_Classes.BLShared.PCCulture, "{0:d}", _EventDateTime); }
        }
        string _EventDescription = string.Empty;
        public string EventDescription
        {
            get { return _EventDescription; }
            set { _EventDescription = value; }
        }
        /// <summary>
        /// Starts at DateTime.MinValue, so an event whose time was never set still formats to a
        /// date through EventDate.
        /// </summary>
        DateTime _EventDateTime = DateTime.MinValue;
        public DateTime EventDateTime
        {
            get { return _EventDateTime; }
            set { _EventDateTime = value; }
        }
    }
}
