using System.Collections.Generic;
using UltraWave_Suite.SystemImage;

namespace UltraWave_Suite.Views.TreeView
{
    /// <summary>
    /// The shown tree's entry for a plain tree node (plant, location, asset...).
    /// </summary>
    public class TreeNodeView : NodeBaseView
    {
        private List<SysImage> _NodeIcons = new List<SysImage>();
        private List<UltraWave_Suite.Event.Event> _Events = new List<UltraWave_Suite.Event.Event>();

        public string NodeName170 { get; set; } = string.Empty;
        public SysImage NavigationImage { get; set; }
        public UltraWave_Suite.Alarm.AlarmLevel AlarmLevel { get; set; }
        public UltraWave_Suite.Lube.LubeAlarmLevel LubeAlarmLevel { get; set; }
        /// <summary>
        /// A lubrication point below lacks its lube settings.
        /// </summary>
        public bool UnInitializedBearing { get; set; }
        /// <summary>
        /// A lubrication point below lacks its grease gun.
        /// </summary>
        public bool UnInitializedGreaseGun { get; set; }
        /// <summary>
        /// A lubrication point below lacks its interval.
        /// </summary>
        public bool UnInitializedInterval { get; set; }

        public List<SysImage> NodeIcons
        {
            get { return _NodeIcons; }
            set { _NodeIcons = value; }
        }

        public List<UltraWave_Suite.Event.Event> Events
        {
            get { return _Events; }
            set { _Events = value; }
        }

        /// <summary>
        /// The node's event with the given id, or null.
        /// </summary>
        public EventView FindEvent(int EventID)
        {
            UltraWave_Suite.Event.Event found = _Events == null ? null : _Events.Find(e => e.EventID == EventID);
            if (found == null)
                return null;
            return new EventView()
            {
                EventID = found.EventID,
                NodeID = found.NodeID,
                EventDateTime = found.EventDateTime,
                EventDescription = found.EventDescription,
                EventStatus = found.Status
            };
        }
    }
}
