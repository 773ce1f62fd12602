/*
 * Declares the enumerations the node business logic branches on: database kinds, node and child
 * kinds, category intervals, copy and paste modes, device kinds, node kinds for the SDT340 folders
 * and asset states. Their numeric values take part in comparisons elsewhere in the class.
 */
namespace UltraWave_Suite.Node
{
	public partial class NodeBusinessLogic
	{
        public enum DatabaseTypes
        {
            Default = 0,
            Rescue = 1,
            Workshop = 2

        }

        public enum NodeUIModes
        {
            BasicUI = 0,
            OpenUI = 1
        }

        /// <summary>
        /// Database, TreeNode and Category are the kinds that ValidateNodeData, UpdateNode and
        /// GetNodeView branch on. Rescue and Workshop sit apart at 100 and 101.
        /// </summary>
        public enum TreeNodeTypes
        {
            Database = 0,
            TreeNode = 1,
            Category = 2,
            None = 3,
            Rescue = 100,
            Workshop = 101
        }

        public enum ChildNodeTypes
        {
            TreeNode = 0,
            Category = 1,
            None = 2,
        }

        public enum NodeOptions
        {
            NoImages = 0,
            NoAlarms = 1,
            NoImagesNoAlarms = 2,
            NoAlarmLevelInd = 3,
            PreserveID = 4,
        }

        /// <summary>
        /// Hour to Month must stay 0 to 3 with None after them, because OverdueTotalDays tests that
        /// range.
        /// </summary>
        public enum CategoryIntervels
        {
            Hour = 0,
            Day = 1,
            Week = 2,
            Month = 3,
            None = 4
        }

        public enum CopyTypes
        {
            Copy = 0,
            Cut = 1,
            None = 2
        }

        public enum PasteTypes
        {
            PasteAbove = 0,
            PasteBelow = 1,
            Default = 2
        }

        public enum CopyDeviceTypes
        {
            SDT340 = 0,
            SDT2XX = 1,
            None = 2
        }

        /// <summary>
        /// CreateCategory sets PointOfMeasureStatic or PointOfMeasureDynamic for categories in
        /// SDT340 data folders.
        /// </summary>
        public enum TreeNodeTypes340
        {
            None = 0,
            Plant = 1,
            Location = 2,
            Asset = 3,
            PointOfMeasure = 4,
            PointOfMeasureDynamic = 5,
            PointOfMeasureStatic = 6,
          
        }
        public enum ChildNodeTypes340
        {
            Asset = 0,
            PointOfMeasure = 1,
            Category = 2,
            None = 3,
        }

        /// <summary>
        /// SendToOperation compares against Workshop. No member has the value 2.
        /// </summary>
        public enum AssetOperationTypes
        {
            InOperation =0,
            Backup =1,           
            Workshop=3,
            Repaired =4
        }
        
	}

}
