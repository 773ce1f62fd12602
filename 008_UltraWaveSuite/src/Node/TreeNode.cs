/*
 * Holds a tree node's display and status data on top of NodeBase: icons, a navigation image,
 * events, an alarm level, a lube alarm level and a flag for uninitialized lube data. The
 * constructors set the node type, and the properties are plain get/set wrappers with no checks.
 */
using System.Collections.Generic;

using UltraWave_Suite.SystemImage;
using UltraWave_Suite.Event;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Lube;

namespace UltraWave_Suite.Node 
{
    public class TreeNode : NodeBase 
    {
        /// <summary>
        /// Created empty, so readers get a list until a setter replaces it; the same holds for the
        /// events list.
        /// </summary>
        private List<SysImage> _NodeIcons = new List<SysImage>();
        private SysImage _NavigationImage;

        private List<UltraWave_Suite.Event.Event> _Events = new List<UltraWave_Suite.Event.Event>();
        
        private UltraWave_Suite.Alarm.AlarmLevel _AlarmLevel;

        private Lube.LubeAlarmLevel _LubeAlarmLevel;
        private bool _UnInitialzedLubeData;

        public TreeNode() 
        {
            this.TreeNodeType = NodeBusinessLogic.TreeNodeTypes.TreeNode;

            this.TreeNodeType340 = NodeBusinessLogic.TreeNodeTypes340.None;
        }

        /// <summary>
        /// Hands the source node to the base constructor; this constructor itself copies none of
        /// TreeNode's own fields and leaves TreeNodeType340 unset.
        /// </summary>
        public TreeNode(TreeNode treeNode)
            : base(treeNode)
        {
            this.TreeNodeType = NodeBusinessLogic.TreeNodeTypes.TreeNode;
        }
        
        public List<SysImage> NodeIcons 
        {
            get { return _NodeIcons; }
            set { _NodeIcons = value; }
        }

        public SysImage NavigationImage
        {
            get { return _NavigationImage; }
            set { _NavigationImage = value; }
        }
        
        public List<Event.Event> Events 
        {
            get { return _Events; }
            set { _Events = value; }
        }
        
        public UltraWave_Suite.Alarm.AlarmLevel AlarmLevel 
        {
            get { return _AlarmLevel; }
            set { _AlarmLevel = value; }
        }

        public LubeAlarmLevel LubeAlarmLevel
        {
            get { return _LubeAlarmLevel; }
            set { _LubeAlarmLevel = value; }
        }

        public bool UnInitializedLubeData
        {
            get { return _UnInitialzedLubeData; }
            set { _UnInitialzedLubeData = value; }
        }

        /// <summary>
        /// Returns a fixed type name that needs no instance.
        /// </summary>
        public static string className 
        {
            get { return "TreeNode"; }
        }
    }
}
