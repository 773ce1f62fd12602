using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Narration;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite.Event
{
    /// <summary>
    /// Business logic of the node events (tbl_mast_events), on top of EventDataAccess.
    /// </summary>
    public class EventBusinessLogic
    {
        /// <summary>
        /// How an event was made: typed/picked by the user (editable) or written by the program.
        /// </summary>
        public enum EventMessageStatus
        {
            Manual = 0,
            Automatic = 1,
        }

        private EventDataAccess _DataAccess = new EventDataAccess();

        #region Static Functions
        public static List<TableConstraint> GetAllMandatoryConstraints()
        {
            try
            {
                return new EventDataAccess().GetAllMandatoryConstraints();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "EventBusinessLogic", "GetAllMandatoryConstraints()");
            }
        }

        public static bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            try
            {
                return new EventDataAccess().VersionUpdate(CurrentVersion);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "EventBusinessLogic", "VersionUpdate(BLShared.UASVersions CurrentVersion)");
            }
        }

        /// <summary>
        /// Writes an automatic event with the default text of the narrative message on the node,
        /// unless the node has an event at that time already.
        /// </summary>
        public static bool SaveAutomaticEvent(int? NodeID, DateTime EventDateTime, NarrativeBusinessLogic.NarraEnumId NarrativeNumber)
        {
            if (NodeID == null)
                return false;
            try
            {
                // Events are stored to the minute, so the check is made at that precision.
                EventDateTime = new DateTime(EventDateTime.Year, EventDateTime.Month, EventDateTime.Day, EventDateTime.Hour, EventDateTime.Minute, 0);
                EventDataAccess dataAccess = new EventDataAccess();
                if (dataAccess.IsEventExists(NodeID.Value, EventDateTime))
                    return false;

                Event automatic = new Event();
                automatic.NodeID = NodeID;
                automatic.EventDateTime = EventDateTime;
                automatic.EventDescription = NarrativeBusinessLogic.GetDefaultMessageText(NarrativeNumber);
                automatic.Status = EventMessageStatus.Automatic.GetHashCode();
                automatic.NarrativeId = NarrativeNumber.GetHashCode();
                return dataAccess.SaveEvent(automatic);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "EventBusinessLogic", "SaveAutomaticEvent()");
            }
        }
        #endregion

        #region Initialization
        public bool InitializeEvent()
        {
            return _DataAccess.CreateDatabaseObjects();
        }
        #endregion

        #region Save, Update and Delete
        private void Validate(Event CurrentEvent)
        {
            if (CurrentEvent.NodeID == null)
                throw new SDTException("The event has no node.", "EventBusinessLogic", "Validate(Event CurrentEvent)");
            if (string.IsNullOrWhiteSpace(CurrentEvent.EventDescription))
                throw new SDTException("The event has no description.", "EventBusinessLogic", "Validate(Event CurrentEvent)");
        }

        public bool SaveEvent(Event CurrentEvent)
        {
            Validate(CurrentEvent);
            return _DataAccess.SaveEvent(CurrentEvent);
        }

        public bool SaveEvent(Event CurrentEvent, IDbTransaction Trans)
        {
            Validate(CurrentEvent);
            return _DataAccess.SaveEvent(CurrentEvent, Trans);
        }

        public Event SaveAndRetrieveEvent(Event CurrentEvent)
        {
            Validate(CurrentEvent);
            return _DataAccess.SaveAndGetEvent(CurrentEvent);
        }

        public bool UpdateEvent(Event CurrentEvent)
        {
            Validate(CurrentEvent);
            return _DataAccess.UpdateEvent(CurrentEvent);
        }

        public bool DeleteEvent(int EventID)
        {
            return _DataAccess.DeleteEvent(EventID);
        }

        /// <summary>
        /// Saves the events of a restored node under its new id; an event the node has at the same
        /// time already is updated when UpdateIfExists is set, otherwise kept as it is.
        /// </summary>
        public bool RestoreEvents(int NodeID, List<Event> Events, IDbTransaction Trans, Statistics Counter, bool UpdateIfExists)
        {
            if (Events == null)
                return true;
            foreach (Event item in Events)
            {
                item.NodeID = NodeID;
                Event existing = _DataAccess.GetEvents(NodeID).Find(e => e.EventDateTime == item.EventDateTime);
                if (existing == null)
                {
                    _DataAccess.SaveEvent(item, Trans);
                }
                else if (UpdateIfExists)
                {
                    item.EventID = existing.EventID;
                    _DataAccess.UpdateEvent(item, Trans);
                }
            }
            return true;
        }
        #endregion

        #region Retrieve
        public Event RetrieveEvent(int EventID)
        {
            return _DataAccess.GetEvent(EventID);
        }

        public List<Event> RetrieveEvents(int NodeID)
        {
            return _DataAccess.GetEvents(NodeID);
        }

        /// <summary>The node's events; Filter is the SQL tail the graph settings build (and/order by).</summary>
        public List<Event> RetrieveEvents(int NodeID, string Filter)
        {
            return _DataAccess.GetEvents(NodeID, Filter);
        }

        public List<Event> RetrieveEvents(int NodeID, bool WithChildNodeEvents)
        {
            return _DataAccess.GetEvents(NodeID, WithChildNodeEvents);
        }

        public List<Event> RetrieveEvents(string[] NodeIDs)
        {
            if (NodeIDs == null || NodeIDs.Length == 0)
                return new List<Event>();
            return _DataAccess.GetEvents(NodeIDs);
        }

        /// <summary>The node's events out of a list read before for the whole tree.</summary>
        public List<Event> RetrieveEvents(int NodeID, List<Event> AllNodeEvents)
        {
            if (AllNodeEvents == null)
                return RetrieveEvents(NodeID);
            return AllNodeEvents.Where(e => e.NodeID == NodeID).ToList();
        }

        public List<Event> RetrieveAllEvents()
        {
            return _DataAccess.GetAllEvents();
        }

        /// <summary>The node's events as rows of the event list, newest first.</summary>
        public List<EventView> RetrieveEventViews(int NodeID)
        {
            return _DataAccess.GetEventsByDate(NodeID).Select(e => new EventView()
            {
                EventID = e.EventID,
                NodeID = e.NodeID,
                EventDateTime = e.EventDateTime,
                EventDescription = e.EventDescription,
                EventStatus = e.Status
            }).ToList();
        }

        public bool IsEventExists(int NodeID, DateTime EventDate)
        {
            return _DataAccess.IsEventExists(NodeID, EventDate);
        }

        /// <summary>True when the last event of the category's node was made from that narrative number.</summary>
        public bool IsLastEvent(int CategoryID, int NarrativeNumber)
        {
            return _DataAccess.IsLastEvent(CategoryID, NarrativeNumber);
        }

        public bool IsLastEvent(int CategoryID, string Message)
        {
            return _DataAccess.IsLastEvent(CategoryID, Message);
        }

        /// <summary>The number of events of the category's node with that text.</summary>
        public int GetEventCount(int CategoryID, string Message)
        {
            return _DataAccess.GetEventCount(CategoryID, Message);
        }

        /// <summary>The number of events made from any of these messages.</summary>
        public int GetEventCount(List<Narrative> Messages)
        {
            return _DataAccess.GetEventCount(Messages);
        }
        #endregion
    }
}
