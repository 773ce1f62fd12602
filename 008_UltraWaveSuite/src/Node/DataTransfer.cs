/*
 * Keeps one copied or cut branch of the node tree in memory and replays it under a new parent,
 * possibly in another data-folder schema. PrepareDataForPaste loads the source node with its
 * children and collects the data that hangs off it into cache lists: alarms, navigation points,
 * measurements, measurement references, graph cursors, operators, greases, grease guns, custom
 * bearings and peak comments. IsValidPaste checks branch depth and the device-specific
 * parent/child rules and leaves the reason in ErrorCode. Paste either moves the node inside the
 * same schema or calls TranferData. TranferData saves shared lookups first and then walks the
 * tree, filling old-to-new id dictionaries that later steps use to rewrite foreign ids. The single
 * instance carries this state from the copy through each paste until Clean.
 */
namespace UltraWave_Suite.Node;

using System;
using System.Collections.Generic;
using System.Data;
using Alarm;
using Bearing;
using Database;
using DomainGraphs;
using Event;
using GreaseGun;
using Grease;
using Measurement;
using Operator;
using Persistency.DAL;
using SystemConfig;
using SystemImage;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Persistency.Model;
using UltraWave_Suite.Views.TreeView;
using static UltraWave_Suite.Database.DAShared;

/// <summary>
/// Singleton holding paste state between calls. Every field below is reused by each paste of the
/// same copy, so the order of calls matters: PrepareDataForPaste, then IsValidPaste, then Paste,
/// and Clean to forget the copy.
/// </summary>
public sealed class DataTransfer : DataAccess
{
    #region Member
    /// <summary>
    /// Created lazily by Instance on first access.
    /// </summary>
    private static DataTransfer thisObject = null;
    private NodeBusinessLogic nodeManager = new NodeBusinessLogic();
    private ImageBusinessLogic iconManager = new ImageBusinessLogic(ImageBusinessLogic.ImageTypes.NodeImage);
    private ImageBusinessLogic navImageManager = new ImageBusinessLogic(ImageBusinessLogic.ImageTypes.NavigationImage);
    private EventBusinessLogic eventManager = new EventBusinessLogic();
    private AlarmBusinessLogic alarmManager = new AlarmBusinessLogic(true);
    private OperatorBusinessLogic operatorManager = new OperatorBusinessLogic();
    private DomainGraphBusinessLogic domainGraphManager = new DomainGraphBusinessLogic();
    /// <summary>
    /// Kind of the deepest node in the copied branch. IsValidPaste uses it to pick which depth
    /// limit applies.
    /// </summary>
    private NodeBusinessLogic.TreeNodeTypes typeOfLastNode = NodeBusinessLogic.TreeNodeTypes.TreeNode;
    /// <summary>
    /// Cut or Copy, recorded at copy time. Paste does nothing for any other value.
    /// </summary>
    private NodeBusinessLogic.CopyTypes typeOfCopy = NodeBusinessLogic.CopyTypes.None;
    /// <summary>
    /// When this holds a value, SaveGreases writes it into the destination's half-stroke grease
    /// setting, but only if the destination has no value or zero.
    /// </summary>
    private Nullable<double> amountGreaseHalfStroke = null;
    /// <summary>
    /// Number of levels the copied branch spans, added to the target level when checking depth
    /// limits.
    /// </summary>
    private int depthOfBranch = 0;

    /// <summary>
    /// Depth limits for a pasted branch. For example, target level 4 with branch depth 3 gives 7:
    /// that is rejected when the branch ends in a tree node (7 &gt; 6) and accepted when it ends in
    /// a category (7 &lt;= 7).
    /// </summary>
    private int lastTreeNodeLevel = 6;
    private int lastMeasureNodeLevel = 7;

    /// <summary>
    /// Id of the copied node in the schema it was copied from. A cross-schema cut deletes this node
    /// there after the transfer.
    /// </summary>
    private int sourceNodeId = -1;
    /// <summary>
    /// Root id passed to Paste, handed on to SaveOperatorAndGetId when an operator is created in
    /// the destination.
    /// </summary>
    private int destinationDbId = -1;
    /// <summary>
    /// Name of the node at copy time. Paste names are derived from this rather than from NodeName,
    /// which an earlier paste of the same copy may already have replaced.
    /// </summary>
    private string originalNodeName = string.Empty;
    /// <summary>
    /// Schema that was current when the branch was copied. Comparing it with
    /// ConnectionSettings.Schema decides between an in-place move and a full transfer, and whether
    /// alarms are recreated.
    /// </summary>
    private string schemaName = string.Empty;
    /// <summary>
    /// Device family of the folder the copy came from; it decides whether a paste into a different
    /// schema is allowed.
    /// </summary>
    private NodeBusinessLogic.CopyDeviceTypes typeOfDevice = NodeBusinessLogic.CopyDeviceTypes.None;
    private NodeBase nodeforPaste;
    /// <summary>
    /// Result of the last check: -1 none, 0 depth limit exceeded, 1 parent/child rule broken (also
    /// logged), 2 nothing copied, 10 source and destination folders incompatible.
    /// </summary>
    private int errorCode = -1;
    /// <summary>
    /// Counts pastes since the last copy. From the second paste on, SaveMeasurements reloads wave
    /// files whose data is null.
    /// </summary>
    private int nbPaste = 0;

    /// <summary>
    /// Source tree-node id to new tree-node id, filled by SaveTreeNode. Children, events and
    /// navigation points are reparented through it. This map and the others below are emptied at
    /// the start of every paste.
    /// </summary>
    private Dictionary<int, int> nodeIds = new Dictionary<int, int>();
    /// <summary>
    /// Only images whose saved id differs from the source id are recorded here. A later node using
    /// the same image then gets the mapped id without saving the image again.
    /// </summary>
    private Dictionary<int, int> iconIds = new Dictionary<int, int>();
    private Dictionary<int, int> navImageIds = new Dictionary<int, int>();
    /// <summary>
    /// Source alarm id to new alarm id. It is filled only when pasting into another schema.
    /// </summary>
    private Dictionary<int, int> alarmIds = new Dictionary<int, int>();
    /// <summary>
    /// Source category-node id to new category-node id, also exposed through MeasurementIds.
    /// </summary>
    private Dictionary<int, int> measurIds = new Dictionary<int, int>();
    /// <summary>
    /// Source measurement-reference id to new reference id; UpdateRelativeAlarms uses it to repoint
    /// relative alarms.
    /// </summary>
    private Dictionary<int, int> refMeasurIds = new Dictionary<int, int>();
    /// <summary>
    /// Keyed by "sourceCategoryId-sourceMeasurementId", for example "12-345", because measurement
    /// ids are looked up per category.
    /// </summary>
    private Dictionary<string, int> measurDataIds = new Dictionary<string, int>();
    /// <summary>
    /// Source wave-file id to new wave-file id; SavePeakComments uses it to attach comments to the
    /// copied files.
    /// </summary>
    private Dictionary<int, int> waveFileIds = new Dictionary<int, int>();
    private Dictionary<int, int> greaseIds = new Dictionary<int, int>();
    private Dictionary<int, int> greaseGunIds = new Dictionary<int, int>();
    private Dictionary<int, int> bearingIds = new Dictionary<int, int>();

    /// <summary>
    /// Cache lists filled once by PrepareDataForPaste and kept across pastes. A paste rewrites the
    /// ids inside these objects in place, so a later paste starts from the values the earlier one
    /// left.
    /// </summary>
    private List<MeasurementBase> measurList = new List<MeasurementBase>();
    private List<MeasureRef> measurRefs = new List<MeasureRef>();
    private List<Alarm> relativeAlarms = new List<Alarm>();
    /// <summary>
    /// Held as plain objects. SaveNavigationPoints casts each back to NaviPoint and skips anything
    /// that is not one.
    /// </summary>
    private List<object> navPoints = new List<object>();
    private List<GraphCursor> graphCursors = new List<GraphCursor>();
    private List<PeakComment> peakComments = new List<PeakComment>();
    private List<Alarm> alarms = new List<Alarm>();
    private List<UltraWave_Suite.Operator.Operator> operators = new List<UltraWave_Suite.Operator.Operator>();
    private List<UltraWave_Suite.Grease.Grease> greaseList = new List<UltraWave_Suite.Grease.Grease>();
    private List<UltraWave_Suite.GreaseGun.GreaseGun> greaseGunList = new List<UltraWave_Suite.GreaseGun.GreaseGun>();
    private List<UltraWave_Suite.Bearing.Bearing> bearingList = new List<UltraWave_Suite.Bearing.Bearing>();
    #endregion

    #region Singleton
    /// <summary>
    /// Creates the instance on first use, with no locking, and returns the same object afterwards.
    /// </summary>
    public static DataTransfer Instance
    {
        get
        {
            if (thisObject == null)
            {
                thisObject = new DataTransfer();
            }
            return thisObject;
        }
    }
    #endregion

    #region Properties
    public NodeBusinessLogic.CopyDeviceTypes TypeOfPasteDevice
    {
        get { return typeOfDevice; }
    }

    public NodeBase NodeToPaste
    {
        get { return nodeforPaste; }
    }

    /// <summary>
    /// Allows the paste when the current schema is the one the copy came from. Otherwise it allows
    /// it only when the copied device family matches the kind of the current folder. For example, a
    /// copy taken in an SDT340 folder is refused in a different schema that is not an SDT340
    /// folder.
    /// </summary>
    public bool ValidatePasteFromAnotherDataFolder()
    {
        bool result = false;

        if (schemaName == ConnectionSettings.Schema)
            result = true;
        else if ((typeOfDevice == NodeBusinessLogic.CopyDeviceTypes.SDT340) && (BLShared.IsSDT340DataFolder))
            result = true;
        else if ((typeOfDevice == NodeBusinessLogic.CopyDeviceTypes.SDT2XX) && (!BLShared.IsSDT340DataFolder))
            result = true;
        else
            result = false;

        return result;
    }

    /// <summary>
    /// Records the current schema as the copy's schema without reloading the copied data.
    /// </summary>
    public void SetSchemaName()
    {
        schemaName = ConnectionSettings.Schema; 
    }
    #endregion

    #region Node Data Preparing
    /// <summary>
    /// Caches the node to paste and everything tied to it. needCopyWithData adds the measurements,
    /// references, graph cursors, operators and wave-file peak comments. The source data is read
    /// here, so later pastes do not depend on the source still being unchanged.
    /// </summary>
    public void PrepareDataForPaste(int nodeid, int branchDepth, NodeBusinessLogic.TreeNodeTypes lastNodeType, NodeBusinessLogic.CopyTypes copyType, bool needCopyWithData)
    {
        try
        {
            depthOfBranch = branchDepth;
            typeOfLastNode = lastNodeType;
            typeOfCopy = copyType;
            sourceNodeId = nodeid;

            // Loads the whole subtree. SaveNode later walks this object's ChildNodes.
            nodeforPaste = nodeManager.RetrieveEntireNode(nodeid);
            originalNodeName = nodeforPaste.NodeName;

            // Both lists and maps are emptied before collecting, so items from an earlier copy
            // cannot be saved with this one.
            ClearCacheLists();
            ClearIdMappings();


            schemaName = ConnectionSettings.Schema;
            if (BLShared.IsSDT340DataFolder)
            {
                typeOfDevice = NodeBusinessLogic.CopyDeviceTypes.SDT340;
            }
            else
                typeOfDevice = NodeBusinessLogic.CopyDeviceTypes.SDT2XX;

            // A new copy starts with no error recorded.
            errorCode = -1;

            // For a workshop asset only the node itself is kept. No navigation points, alarms,
            // lookups or measurements are gathered, so a paste saves just the tree.
            if (nodeforPaste.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Workshop)
                return;

            // Returns the ids as strings, which are converted to look up the navigation points of
            // every node in the branch.
            List<string> ids = nodeManager.RetrieveNodeIDs(nodeid);
            
            for (int i = 0; i < ids.Count; i++)
            {
               NaviPoint nPoint = new NaviPoint();
               nPoint.NodeID = Convert.ToInt32(ids[i]);
               navPoints.AddRange(PersistenceFacade.GetInstance.Get(nPoint, "NaviPoint"));
            }


            // Walks every category under the copied node. The same alarm can be attached to
            // several categories, so alarms are de-duplicated by AlarmID.
            List<CategoryView> measurNodes = NodeBusinessLogic.RetrieveCategories(nodeid);
            for (int i = 0; i < measurNodes.Count; i++)
            {
                for (int j = 0; j < measurNodes[i].AttachedAlarms.Count; j++)
                {
                    if (alarms.Find(n => n.AlarmID == measurNodes[i].AttachedAlarms[j].AlarmID) == null)
                    {
                        alarms.Add(measurNodes[i].AttachedAlarms[j]);
                    }
                }
                // Measurement data is read per category and tagged with its CategoryID.
                // SaveMeasurements later uses that tag to pick them out again.
                if (needCopyWithData)
                {
                    MeasurementBusinessLogic measureMgr = new MeasurementBusinessLogic(measurNodes[i].NodeID.Value);
                    measurList.AddRange(measureMgr.RetrieveMeasurements(true, false, true, true));
                    measurRefs.AddRange(measureMgr.ReferencedMeasurements());
                    graphCursors.AddRange(domainGraphManager.RetrieveGraphCursors(measurNodes[i].NodeID.Value));
                }
                // Greases and grease guns referenced by the category itself are collected once per
                // id. SaveMeasurementNode later requires each of them to have an entry in
                // greaseIds or greaseGunIds.
                if ((measurNodes[i].Grease != null) && (greaseList.Find(n => n.GreaseID == measurNodes[i].Grease.GreaseID) == null))
                {
                    greaseList.Add(measurNodes[i].Grease);
                }
                if ((measurNodes[i].GreaseGun != null) && (greaseGunList.Find(n => n.GreaseGunID == measurNodes[i].GreaseGun.GreaseGunID) == null))
                {
                    greaseGunList.Add(measurNodes[i].GreaseGun);
                }
                // Only custom bearings are collected and recreated. A category pointing at any
                // other bearing keeps its id, because SaveMeasurementNode remaps only ids found in
                // bearingIds.
                if ((measurNodes[i].Bearing != null) && (bearingList.Find(b => b.BearingID == measurNodes[i].Bearing.BearingID) == null) &&
                    (measurNodes[i].Bearing.Status == BLShared.BearingStatusEnum.bsCustom))
                {
                    bearingList.Add(measurNodes[i].Bearing);
                }
                if ((measurNodes[i].BearingFaultFreq != null) && (bearingList.Find(b => b.BearingID == measurNodes[i].BearingFaultFreq.BearingID) == null) &&
                    (measurNodes[i].BearingFaultFreq.Status == BLShared.BearingStatusEnum.bsCustom))
                {
                    bearingList.Add(measurNodes[i].BearingFaultFreq);
                }
            }
            // Each distinct operator referenced by a measurement is gathered once (Clone is
            // stored), so SaveOperators can match it by name in the destination.
            if (needCopyWithData)
            {
                for (int i = 0; i < measurList.Count; i++)
                {
                    if ((measurList[i].Operator != null) && (operators.Find(n => n.OperatorID == measurList[i].Operator.OperatorID) == null))
                    {
                        operators.Add((UltraWave_Suite.Operator.Operator)measurList[i].Operator.Clone());
                    }
                }
                // Basic lubrication measurements can name a grease or grease gun of their own,
                // which must be created in the destination as well.
                var basicMeasurements = measurList.FindAll(n => ((n.Sensor.IsLubrication) && (!n.Sensor.IsExtended)));
                for (int i = 0; i < basicMeasurements.Count; i++)
                {
                    BasicMeasurement lubeMeasurement = basicMeasurements[i] as BasicMeasurement;
                    if (lubeMeasurement != null)
                    {
                        if ((lubeMeasurement.Grease != null) && (greaseList.Find(n => n.GreaseID == lubeMeasurement.Grease.GreaseID) == null))
                        {
                            greaseList.Add(lubeMeasurement.Grease);
                        }
                        if ((lubeMeasurement.GreaseGun != null) && (greaseGunList.Find(n => n.GreaseGunID == lubeMeasurement.GreaseGun.GreaseGunID) == null))
                        {
                            greaseGunList.Add(lubeMeasurement.GreaseGun);
                        }
                    }
                }
                // Peak comments belong to wave files of extended measurements. They are collected
                // here by source wave-file id and reattached through waveFileIds after the
                // measurements are saved.
                var extendedMeasurements = measurList.FindAll(n => (n.Sensor.IsExtended));
                for (int i = 0; i < extendedMeasurements.Count; i++)
                {
                    ExtendedMeasurement extLubricationMeasurement = extendedMeasurements[i] as ExtendedMeasurement;
                    if (extLubricationMeasurement != null)
                    {
                        if (extLubricationMeasurement.AttachedWaveFile != null)
                        {
                            peakComments.AddRange(domainGraphManager.RetrievePeakComments(extLubricationMeasurement.AttachedWaveFile.WaveFileID.Value));
                        }
                    }
                    else
                    {
                        AcceleroDynamicMeasurement sensorMeasurement = extendedMeasurements[i] as AcceleroDynamicMeasurement;
                        if ((sensorMeasurement != null) && (sensorMeasurement.AttachedWaveFile != null))
                        {
                            peakComments.AddRange(domainGraphManager.RetrievePeakComments(sensorMeasurement.AttachedWaveFile.WaveFileID.Value));
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Rethrows to the caller; nothing is rolled back here because this method only reads.
            throw ex;
        }
    }

    /// <summary>
    /// Forgets the copy completely. After this, IsValidPaste returns false with error code 2.
    /// </summary>
    public void Clean()
    {
        ClearCacheLists();
        ClearIdMappings();
        schemaName = string.Empty;
        typeOfDevice = NodeBusinessLogic.CopyDeviceTypes.None;
        nodeforPaste = null;
        originalNodeName = string.Empty;
        nbPaste = 0;
        // Requests a garbage collection after the cached measurements and images are dropped.
        GC.Collect();
    }

    /// <summary>
    /// Empties every old-to-new id map, so each paste starts with no mappings.
    /// </summary>
    private void ClearIdMappings()
    {
        nodeIds.Clear();
        iconIds.Clear();
        navImageIds.Clear();
        alarmIds.Clear();
        measurIds.Clear();
        refMeasurIds.Clear();
        measurDataIds.Clear();
        waveFileIds.Clear();
        greaseIds.Clear();
        greaseGunIds.Clear();
        bearingIds.Clear();
    }

    /// <summary>
    /// Empties every cached collection filled by PrepareDataForPaste.
    /// </summary>
    private void ClearCacheLists()
    {
        measurList.Clear();
        measurRefs.Clear();
        relativeAlarms.Clear();
        navPoints.Clear();
        graphCursors.Clear();
        peakComments.Clear();
        alarms.Clear();
        operators.Clear();
        greaseList.Clear();
        greaseGunList.Clear();
        bearingList.Clear();

    }
    #endregion

    /// <summary>
    /// Source to new category-node ids from the most recent paste.
    /// </summary>
    public Dictionary<int, int> MeasurementIds
    {
        get { return measurIds; }
    }

    public string SchemaName
    {
        get { return schemaName; }
    }

    public int ErrorCode
    {
        get { return errorCode; }
    }

    #region Check Valid paste for SDT270 and SDT340
    /// <summary>
    /// Rules for SDT2XX folders. The checks do not return early, so one call can log several
    /// messages. Each failure sets errorCode to 1.
    /// </summary>
    private bool isValidSDT270Paste(NodeBase SrcNode, NodeBase targetNode)
    {
        bool result = true;


        // A category can never be a parent, whatever the source is.
        if (targetNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
        {
            Log.Instance.LogMsg("Invalid paste. target node is a measurement category. A measurement category can not be a parent of another node", Log.Level.Error);
            result = false;
            errorCode = 1;
        }
        // A tree node cannot go under a node whose children are categories, and a category cannot
        // go under a node whose children are tree nodes.
        switch (SrcNode.TreeNodeType)
        {
            case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                if (targetNode.ChildNodeType == NodeBusinessLogic.ChildNodeTypes.Category)
                {
                    Log.Instance.LogMsg("Invalid paste. only a measurement category can paste under selected node.", Log.Level.Error);
                    result = false;
                    errorCode = 1;
                }

                break;
            case NodeBusinessLogic.TreeNodeTypes.Category:
                if (targetNode.ChildNodeType == NodeBusinessLogic.ChildNodeTypes.TreeNode)
                {
                    Log.Instance.LogMsg("Invalid paste. only a tree node can paste under selected node.", Log.Level.Error);
                    result = false;
                    errorCode = 1;
                }

                // Only a pasted category is rejected for a name clash under the target. Tree nodes
                // are renamed on save instead.
                if (nodeManager.IsNodeNameExists(SrcNode, Convert.ToInt32(targetNode.NodeID), BLShared.UIModes.NewEntry))
                {
                    Log.Instance.LogMsg("Invalid paste. source node name is already exists under the target node.", Log.Level.Error);
                    result = false;
                    errorCode = 1;
                }
                break;
            default:
                Log.Instance.LogMsg("Invalid paste. source node has invalid type.", Log.Level.Error);
                result = false;
                errorCode = 1;
                break;
        }

        return result;
    }

    /// <summary>
    /// Rules for SDT340 folders, chosen by the target's 340 type.
    /// </summary>
    private bool isValidSDT340Paste(NodeBase SrcNode, NodeBase targetNode)
    {
        bool result = true;

        switch (targetNode.TreeNodeType340)
        {
            // A location accepts only an asset.
            case NodeBusinessLogic.TreeNodeTypes340.Location:
                if (SrcNode.TreeNodeType340 == NodeBusinessLogic.TreeNodeTypes340.Asset)
                {
                    result = true;
                }
                else
                {
                    Log.Instance.LogMsg("Invalid paste. target node is NOT an asset. Select an another node.", Log.Level.Error);
                    result = false;
                    errorCode = 1;
                }
                break;
            // A point of measure of either static or dynamic kind accepts no children.
            case NodeBusinessLogic.TreeNodeTypes340.PointOfMeasureStatic:
            case NodeBusinessLogic.TreeNodeTypes340.PointOfMeasureDynamic:
                Log.Instance.LogMsg("Invalid paste. target node is a measurement category. A measurement category can not be a parent of another node", Log.Level.Error);
                result = false;
                errorCode = 1;
                break;
            // An asset accepts another asset when its children are assets or it has none, and a
            // point of measure when its children are points of measure or it has none. So an empty
            // asset accepts either kind.
            case NodeBusinessLogic.TreeNodeTypes340.Asset:
                if ((SrcNode.TreeNodeType340 == NodeBusinessLogic.TreeNodeTypes340.Asset) &&
                    ((targetNode.ChildNodeType340 == NodeBusinessLogic.ChildNodeTypes340.Asset) || (targetNode.ChildNodes.Count == 0)))
                    result = true;
                else if ((SrcNode.TreeNodeType340 == NodeBusinessLogic.TreeNodeTypes340.PointOfMeasure) &&
                    ((targetNode.ChildNodeType340 == NodeBusinessLogic.ChildNodeTypes340.PointOfMeasure) || (targetNode.ChildNodes.Count == 0)))
                    result = true;
                else
                {
                    Log.Instance.LogMsg("Invalid paste. target node is NOT an asset. Select an another node.", Log.Level.Error);
                    result = false;
                    errorCode = 1;
                }
                break;
            // A point of measure accepts static or dynamic points, or any category.
            case NodeBusinessLogic.TreeNodeTypes340.PointOfMeasure:
                if ((SrcNode.TreeNodeType340 == NodeBusinessLogic.TreeNodeTypes340.PointOfMeasureDynamic) || (SrcNode.TreeNodeType340 == NodeBusinessLogic.TreeNodeTypes340.PointOfMeasureStatic) ||
                    (SrcNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category))
                    result = true;
                else
                {
                    Log.Instance.LogMsg("Invalid paste. target node is not a point of measure. Select an another node.", Log.Level.Error);
                    result = false;
                    errorCode = 1;
                }
                break;
            default:
                // Any other target type is refused only when it is a category.
                if (targetNode.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
                {
                    Log.Instance.LogMsg("Invalid paste. target node is a measurement category. A measurement category can not be a parent of another node", Log.Level.Error);
                    result = false;
                    errorCode = 1;
                }
                break;
        }

        return result;
    }
    #endregion

    #region Check Valid Paste
    /// <summary>
    /// Checks the stored copy against a target. The depth limit is tested first with errorCode 0,
    /// and the full target node is loaded only if that passes. For example, with a branch depth of
    /// 2 ending in tree nodes, a target at level 5 gives 7 &gt; 6 and is refused before any
    /// database read. Returns false with code 2 when nothing has been copied.
    /// </summary>
    public bool IsValidPaste(int targetLavel, int targetNodeId)
    {
        bool result = true;
        if (nodeforPaste != null)
        {
            if (typeOfLastNode == NodeBusinessLogic.TreeNodeTypes.TreeNode)
            {
                if (targetLavel + depthOfBranch > lastTreeNodeLevel)
                {
                    errorCode = 0;
                    result = false;
                }
            }
            else if (typeOfLastNode == NodeBusinessLogic.TreeNodeTypes.Category)
            {
                if (targetLavel + depthOfBranch > lastMeasureNodeLevel)
                {
                    errorCode = 0;
                    result = false;
                }
            }

            if (result)
            {
                NodeBase targetNode = nodeManager.RetrieveEntireNode(targetNodeId);

                // Delegates to the rule check for the current folder kind, which also runs the
                // folder compatibility check.
                result = IsValidPaste(nodeforPaste, targetNode);

                targetNode = null;
            }
        }
        else
        {
            result = false;
            errorCode = 2;
        }

        return result;
    }

    /// <summary>
    /// The folder compatibility check runs first and sets code 10. Otherwise the outcome depends on
    /// whether the current folder is SDT340.
    /// </summary>
    public bool IsValidPaste(NodeBase SrcNode, NodeBase targetNode)
    {
        if (!ValidatePasteFromAnotherDataFolder())
        {
            errorCode = 10;
            return false;
        }

        if (BLShared.IsSDT340DataFolder)
        {
            return isValidSDT340Paste(SrcNode, targetNode);
        }
        else
            return isValidSDT270Paste(SrcNode, targetNode);
    }
    #endregion

    #region Paste
    /// <summary>
    /// Pastes the cached branch under parentId. The id maps are reset each time, but the cache
    /// lists are reused, so the same copy can be pasted several times. Exceptions are passed on
    /// after the transfer has rolled back.
    /// </summary>
    public void Paste(int parentId, int rootId, bool copyWithData)
    {
        try
        {
            if (nodeforPaste != null)
            {
                ClearIdMappings();
                destinationDbId = rootId;
                // The cached root is reparented. Its children still carry their source parent ids
                // until SaveNode maps them.
                nodeforPaste.ParentID = parentId;
                nbPaste += 1;


                // A cut within the same schema moves the existing row. It is renamed only on a
                // name clash, put last among the new parent's children and updated. No data is
                // duplicated and the id maps stay empty.
                if (typeOfCopy == NodeBusinessLogic.CopyTypes.Cut)
                {
                    if (schemaName == ConnectionSettings.Schema)
                    {
                        if (nodeManager.IsNodeNameExsits(nodeforPaste, BLShared.UIModes.EditEntry))
                        {
                            nodeforPaste.NodeName = nodeManager.GetPasteNodeName(parentId, originalNodeName.Length == 0 ? nodeforPaste.NodeName : originalNodeName);
                        }
                        nodeforPaste.NodeOrder = nodeManager.GetNextOrderNumber(parentId);
                        nodeManager.UpdateNode(nodeforPaste);
                    }
                    else
                    {
                        // A cut across schemas copies everything, including measurement data. It
                        // then switches the session to the source schema to delete the original
                        // and switches back.
                        TranferData(true);
                        string currentSchemaName = ConnectionSettings.Schema;
                        SysConfigBusinessLogic sysConfigMgr = new SysConfigBusinessLogic();
                        sysConfigMgr.SetSessionSchema(schemaName);
                        nodeManager.DeleteNode(sourceNodeId);
                        sysConfigMgr.SetSessionSchema(currentSchemaName);
                    }
                }
                else if (typeOfCopy == NodeBusinessLogic.CopyTypes.Copy)
                {
                    TranferData(copyWithData);
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Writes the whole branch inside one transaction, in dependency order. Alarms, operators,
    /// greases, grease guns and bearings are saved first, so their id maps exist when SaveNode
    /// rewrites the nodes and measurements that point at them. Relative alarms and peak comments
    /// follow SaveNode, which fills refMeasurIds and waveFileIds. Navigation points come last
    /// because they need both nodeIds and measurIds.
    /// </summary>
    private void TranferData(bool copyWithData)
    {
        IDbTransaction trans = null;
        try
        {
            //Start a new transaction for this node
            _Database.BeginTransaction();
            trans = _Database.CurrentTransaction;

            // The root is renamed from the name at copy time when that name is already used under
            // the new parent.
            if (nodeManager.IsNodeNameExsits(nodeforPaste, BLShared.UIModes.NewEntry))
            {
                nodeforPaste.NodeName = nodeManager.GetPasteNodeName(nodeforPaste.ParentID.Value, originalNodeName.Length == 0 ? nodeforPaste.NodeName : originalNodeName);
            }
            
            // Must come before SaveNode, which replaces each category's attached alarm ids using
            // alarmIds.
            SaveAlarms(alarms, trans);
            SaveOperators(trans);
            SaveGreases(trans);
            SaveGreaseGuns(trans);
            SaveBearings(trans);
            SaveNode(nodeforPaste, trans);
            if (copyWithData)
            {
                // Only with data are there reference and wave-file mappings to resolve these
                // against.
                UpdateRelativeAlarms(trans);
                SavePeakComments();
            }
            SaveNavigationPoints();

            //Commit the transaction <- because we have successfully added the node and all children into treeNode table
            _Database.CommitTransaction();

        }
        catch (Exception ex)
        {
            // Any failure undoes every row written in this paste, and the exception is passed on.
            _Database.RollBackTransaction();
            throw ex;
        }
        finally
        {
            // The lookup caches are refreshed whether the transfer committed or rolled back,
            // because the Save steps may have changed them.
            GreaseBusinessLogic.RefreshGreaseListCache();
            GreaseGunBusinessLogic.RefreshGreaseGunListCache();
            BearingBusinessLogic.RefreshBearingListCache();
            if (trans != null)
            {
                trans.Dispose();
            }
        }
    }

    /// <summary>
    /// Saves one node and, for a tree node, recurses into its children. The saved parent must have
    /// an entry in nodeIds before its children are processed, because their ParentID is looked up
    /// there.
    /// </summary>
    private void SaveNode(NodeBase node, IDbTransaction trans)
    {
        NodeBusinessLogic.TreeNodeTypes nodeType = node.TreeNodeType;

        switch (nodeType)
        {
            case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                TreeNode treeNode = node as TreeNode;

                // Images are saved before the tree node, so the node is stored with the image ids
                // those saves mapped.
                SaveIcons(treeNode.NodeIcons, trans);
                SaveNavigationImage(treeNode.NavigationImage, trans);
                SaveTreeNode(treeNode, trans);
                SaveEvents(treeNode.Events, trans);

                for (int i = 0; i < treeNode.ChildNodes.Count; i++)
                {
                    // The child's ParentID is still this node's source id; it is swapped for the
                    // id the node just received.
                    treeNode.ChildNodes[i].ParentID = nodeIds[treeNode.ChildNodes[i].ParentID.Value];
                    SaveNode(treeNode.ChildNodes[i], trans);
                }
                break;
            case NodeBusinessLogic.TreeNodeTypes.Category:
                MeasurementNode measurNode = node as MeasurementNode;
                // Attached alarms recreated by SaveAlarms get their new ids. Alarms without a
                // mapping, as in a same-schema copy, keep their ids.
                if (measurNode.AttachedAlarms.Count > 0)
                {
                    for (int i = 0; i < measurNode.AttachedAlarms.Count; i++)
                    {
                        if (alarmIds.ContainsKey(measurNode.AttachedAlarms[i].AlarmID.Value))
                            measurNode.AttachedAlarms[i].AlarmID = alarmIds[measurNode.AttachedAlarms[i].AlarmID.Value];
                    }
                }
                // The source id is captured before saving, because every following step finds its
                // cached rows by the source category id.
                int sourceNodeID = node.NodeID.Value;
                
                SaveMeasurementNode(measurNode, trans);
                SaveMeasurements(sourceNodeID);
                SaveMeasureRefs(sourceNodeID);
                SaveGraphCursors(sourceNodeID);

                UpdateNodeAlarm(sourceNodeID, trans);
                break;
        }
    }

    /// <summary>
    /// Saves the node's non-default icons. An image already handled in this paste gets its mapped
    /// id without being saved again. Otherwise it is saved if missing, and only a changed id is
    /// recorded.
    /// </summary>
    private void SaveIcons(List<SysImage> iconList, IDbTransaction trans)
    {
        for (int i = 0; i < iconList.Count; i++)
        {
            if (iconList[i].ImageType != ImageBusinessLogic.ImageTypes.DefaultImages)
            {
                if (iconIds.ContainsKey(iconList[i].ImageID.Value))
                {
                    iconList[i].ImageID = iconIds[iconList[i].ImageID.Value];
                }
                else 
                {
                    int origianltImageID = iconList[i].ImageID.Value;
                    Nullable<int> imageId = iconManager.SaveIfNotExistImage(iconList[i], trans);

                    if (imageId != null) 
                        if (imageId != origianltImageID)
                            iconIds.Add(origianltImageID, imageId.Value);
                }
            }
        }
    }

    /// <summary>
    /// Same handling as SaveIcons for the single navigation image. A node without one is left
    /// alone.
    /// </summary>
    private void SaveNavigationImage(SysImage navImage, IDbTransaction trans)
    {
        if (navImage != null)
        {
            if (navImageIds.ContainsKey(navImage.ImageID.Value))
            {
                navImage.ImageID = navImageIds[navImage.ImageID.Value];
            }
            else 
            {
                int origianltImageID = navImage.ImageID.Value;
                Nullable<int> imageId = navImageManager.SaveIfNotExistImage(navImage, trans);

                if (imageId != null) 
                    if (imageId != origianltImageID)
                        navImageIds.Add(origianltImageID, imageId.Value);
            }
        }
    }

    /// <summary>
    /// Renames the node on a name clash under its new parent and puts it last among its siblings.
    /// The source-to-new id is recorded only when the save returns an id.
    /// </summary>
    private void SaveTreeNode(TreeNode node, IDbTransaction trans)
    {
        int sourceNodeId = node.NodeID.Value;
        if (nodeManager.IsNodeNameExsits(node, BLShared.UIModes.NewEntry))
        {
            node.NodeName = nodeManager.GetPasteNodeName(node.ParentID.Value, node.NodeName);
        }
        node.NodeOrder = nodeManager.GetNextOrderNumber(node.ParentID.Value);
        Nullable<int> nodeId = nodeManager.SaveTreeNodeAndRetrieveID(node, trans);

        if (nodeId != null)
            nodeIds.Add(sourceNodeId, nodeId.Value);
    }

    /// <summary>
    /// Events are saved only when their node was saved in this paste; the rest are skipped.
    /// </summary>
    private void SaveEvents(List<UltraWave_Suite.Event.Event> eventList, IDbTransaction trans)
    {
        for (int i = 0; i < eventList.Count; i++)
        {
            if (nodeIds.ContainsKey(eventList[i].NodeID.Value))
            {
                eventList[i].NodeID = nodeIds[eventList[i].NodeID.Value];
                eventManager.SaveEvent(eventList[i], trans);
            }
        }
    }

    /// <summary>
    /// Recreates alarms only when pasting into another schema. Within one schema the categories
    /// keep pointing at the existing alarms. AlarmID is nulled so the alarm is inserted as a new
    /// row. A name already present gets a random number appended in brackets. A name longer than 50
    /// characters is shortened by cutting a span around its middle and joining the ends with a
    /// hyphen.
    /// </summary>
    private void SaveAlarms(List<Alarm> alarmList, IDbTransaction trans)
    {
        if (schemaName != ConnectionSettings.Schema)
        {
            for (int i = 0; i < alarmList.Count; i++)
            {
                int sourceNodeId = alarmList[i].AlarmID.Value;

                alarmList[i].AlarmID = null;


                if (alarmManager.IsAlarmNameExists(alarmList[i]))
                {
                    Random rnd = new Random();
                    string strName = alarmList[i].AlarmName + "(" + rnd.Next() + ")";
                    if (strName.Length > 50)
                    {
                        int remianChar = strName.Length - 50;
                        strName = strName.Substring(0, strName.Length / 2 - remianChar - 2) + "-" + strName.Substring(strName.Length / 2 - remianChar + 2);

                    }
                    alarmList[i].AlarmName = strName;
                }

                Nullable<int> alarmId = alarmManager.SaveAndRetriveAlarmID(alarmList[i], trans);
                alarmList[i].AlarmID = alarmId;

                if (alarmId != null)
                {
                    // Relative alarms in reference-value mode still point at the source
                    // measurement reference. They are kept for UpdateRelativeAlarms to repoint
                    // once references are saved.
                    alarmIds.Add(sourceNodeId, alarmId.Value);
                    //relative mode
                    if ((alarmList[i].RelativeModeAlarm != null) && (alarmList[i].RelativeModeAlarm.Mode == AlarmBusinessLogic.RelativeModes.ReferenceValue))
                    {
                        relativeAlarms.Add(alarmList[i]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Saves a category under its already-mapped parent. Grease and grease-gun ids are read from
    /// their maps without a presence check, so every such id must have been collected and saved.
    /// Bearing ids are swapped only when a custom bearing was recreated.
    /// </summary>
    private void SaveMeasurementNode(MeasurementNode node, IDbTransaction trans)
    {
        int sourceNodeId = node.NodeID.Value;

        if (node.CategoryDetail.GreaseId != null)
        {
            node.CategoryDetail.GreaseId = greaseIds[node.CategoryDetail.GreaseId.Value];
        }
        if (node.CategoryDetail.GreaseGunId != null)
        {
            node.CategoryDetail.GreaseGunId = greaseGunIds[node.CategoryDetail.GreaseGunId.Value];
        }
        if (node.CategoryDetail.BearingID != null)
        {
            if (bearingIds.ContainsKey(node.CategoryDetail.BearingID.Value))
                node.CategoryDetail.BearingID = bearingIds[node.CategoryDetail.BearingID.Value];
        }
        if (node.CategoryDetail.BearingFaultFreqID != null)
        {
            if (bearingIds.ContainsKey(node.CategoryDetail.BearingFaultFreqID.Value))
                node.CategoryDetail.BearingFaultFreqID = bearingIds[node.CategoryDetail.BearingFaultFreqID.Value];
        }


        node.NodeOrder = nodeManager.GetNextOrderNumber(node.ParentID.Value);
        Nullable<int> nodeId = nodeManager.SaveCategoryAndRetrieveID(node, trans);

        if (nodeId != null)
            measurIds.Add(sourceNodeId, nodeId.Value);
    }

    /// <summary>
    /// Copies the measurements cached for one source category into its new category. For each one
    /// saved, it records the new measurement id under the "category-measurement" key. For extended
    /// measurements it also maps the source wave file to the new one.
    /// </summary>
    private void SaveMeasurements(int nodeid)
    {
        List<MeasurementBase> nodeMeasurements = measurList.FindAll(n => ((n.CategoryID != null) && (n.CategoryID == nodeid)));
        MeasurementBusinessLogic measureMgr = new MeasurementBusinessLogic(measurIds[nodeid]);

        for (int i = 0; i < nodeMeasurements.Count; i++)
        {
            int sourceMeasurementId = nodeMeasurements[i].MeasurementID.Value;

            Nullable<int> srcFileId = null, desFileId = null;
            if (nodeMeasurements[i].Sensor.IsExtended)
            {
                ExtendedMeasurement extLubricationMeasurement = nodeMeasurements[i] as ExtendedMeasurement;
                if (extLubricationMeasurement != null)
                {
                    if (extLubricationMeasurement.AttachedWaveFile != null)
                    {
                        srcFileId = extLubricationMeasurement.AttachedWaveFile.WaveFileID;
                        // On a repeated paste, a wave file whose data is null is read again using
                        // the measurement's current id before it is saved.
                        if ((extLubricationMeasurement.AttachedWaveFile.WaveFileData == null) && (nbPaste > 1))
                        {
                            MeasurementBusinessLogic measureLogic = new MeasurementBusinessLogic(nodeid);
                            extLubricationMeasurement.AttachedWaveFile = measureLogic.RetrieveMeasurementWaveFile(Convert.ToInt32(extLubricationMeasurement.MeasurementID));
                        }
                    }
                }
                else
                {
                    AcceleroDynamicMeasurement sensorMeasurement = nodeMeasurements[i] as AcceleroDynamicMeasurement;
                    if ((sensorMeasurement != null) && (sensorMeasurement.AttachedWaveFile != null))
                    {
                        srcFileId = sensorMeasurement.AttachedWaveFile.WaveFileID;
                        if ((sensorMeasurement.AttachedWaveFile.WaveFileData == null) && (nbPaste > 1))
                        {
                            MeasurementBusinessLogic measureLogic = new MeasurementBusinessLogic(nodeid);
                            sensorMeasurement.AttachedWaveFile = measureLogic.RetrieveMeasurementWaveFile(Convert.ToInt32(sensorMeasurement.MeasurementID));
                        }
                    }
                }
            }

            // The measurement object is moved to the new category and, after saving, carries the
            // new id. A later paste therefore starts from these values.
            nodeMeasurements[i].CategoryID = measurIds[nodeid];
            bool bIsNotGroupEvent = false;
            Nullable<int> measureId = measureMgr.SaveMeasurementAndRetrieveLastID(nodeMeasurements[i], true, bIsNotGroupEvent);

            if (measureId != null)
            {
                // For example, category 12 and source measurement 345 give the key "12-345".
                // SaveMeasureRefs and SaveGraphCursors use this key to find the new measurement.
                measurDataIds.Add(nodeid.ToString() + "-" + sourceMeasurementId.ToString(), measureId.Value);
                nodeMeasurements[i].MeasurementID = measureId;
                if (nodeMeasurements[i].Sensor.IsExtended)
                {
                    // The new wave-file id is read back after the save. A mapping is added only
                    // when both the source and the new file ids are known.
                    WaveFile extLubrication = measureMgr.RetrieveMeasurementWaveFile(measureId.Value, false);
                    if (extLubrication != null)
                    {
                        desFileId = extLubrication.WaveFileID;
                    }
                }
                if (srcFileId != null && desFileId != null)
                    waveFileIds.Add(srcFileId.Value, desFileId.Value);
            }
        }
    }

    /// <summary>
    /// Resolves each cached operator, except the default one, against the destination by name. An
    /// operator that already exists there is reused and every measurement pointing at the source id
    /// is repointed. A missing one is created and measurements take its new id. The cached entry is
    /// replaced by the destination operator either way.
    /// </summary>
    private void SaveOperators(IDbTransaction trans)
    {
        for (int i = 0; i < operators.Count; i++)
        {
            if (operators[i].OperatorName != BLShared.DefaultOperatorName)
            {
                UltraWave_Suite.Operator.Operator operatorOnDest = operatorManager.RetrieveOperator(operators[i].OperatorName);
                if (operatorOnDest != null)
                {
                    if (operatorOnDest.OperatorID != operators[i].OperatorID)
                    {
                        for (int j = 0; j < measurList.Count; j++)
                        {
                            if ((measurList[j].Operator != null) && (measurList[j].Operator.OperatorID == operators[i].OperatorID))
                            {
                                measurList[j].Operator.OperatorID = operatorOnDest.OperatorID;
                            }
                        }
                    }
                    operators[i] = operatorOnDest;
                }
                else
                {
                    Nullable<int> operatorId = operatorManager.SaveOperatorAndGetId(destinationDbId, operators[i], trans);
                    if (operatorId != null)
                    {
                        //Replace new id
                        for (int j = 0; j < measurList.Count; j++)
                        {
                            if ((measurList[j].Operator != null) && (measurList[j].Operator.OperatorID == operators[i].OperatorID))
                            {
                                measurList[j].Operator.OperatorID = operatorId;
                            }
                        }
                        operators[i] = operatorManager.RetrieveOperator(operatorId.Value);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Restores each cached grease in the destination and records source-to-new ids for
    /// SaveMeasurementNode. When the id changes, basic lubrication measurements using the old id
    /// are repointed and take the new grease order.
    /// </summary>
    private void SaveGreases(IDbTransaction trans)
    {
        GreaseBusinessLogic.RefreshGreaseListCache();

        Nullable<double> dstAmountGreaseHalfStroke = Sensor.SensorBusinessLogic.AmountGreaseHalfStroke();
        // The half-stroke setting is written only when the destination has none or zero and a
        // value was captured. It is converted by ConvertGreaseValue and formatted with the shared
        // number format.
        if ((dstAmountGreaseHalfStroke == null || dstAmountGreaseHalfStroke == 0) && amountGreaseHalfStroke != null)
        {
            int settingType = 0;
            List<SysConfig> settinglist = new List<SysConfig>();
            SysConfigBusinessLogic sysConfigMgr = new SysConfigBusinessLogic();

            SysConfigBusinessLogic.DefaultSettings setting = SysConfigBusinessLogic.DefaultSettings.GreaseAmoutHalfStroke;
            double convGreaseAmount = Measurement.MeasurementBusinessLogic.ConvertGreaseValue(Convert.ToDouble(amountGreaseHalfStroke.Value), true);
            SysConfig newSetting = new SysConfig((SysConfigBusinessLogic.SysConfigTypes)settingType, setting, convGreaseAmount.ToString(BLShared.NumberFormatInfo_P));
            settinglist.Add(newSetting);
            sysConfigMgr.UpdateSystemSettings(settinglist);
            sysConfigMgr.ReloadDefaultSettings();
        }

        for (int i = 0; i < greaseList.Count; i++)
        {
            GreaseBusinessLogic greaseMgr = new GreaseBusinessLogic();
            UltraWave_Suite.Grease.Grease newGrease = greaseMgr.RestoreGrease(greaseList[i]);

            greaseIds.Add(greaseList[i].GreaseID.Value, newGrease.GreaseID.Value);

            if (newGrease != null)
            {
                if (newGrease.GreaseID != greaseList[i].GreaseID)
                {
                    var lubrications = measurList.FindAll(n => ((n.Sensor.IsLubrication) && (!n.Sensor.IsExtended)));
                    for (int j = 0; j < lubrications.Count; j++)
                    {
                        BasicMeasurement lubrication = lubrications[j] as BasicMeasurement;
                        if (lubrication != null)
                        {
                            if (lubrication.Grease != null)
                            {
                                if (lubrication.Grease.GreaseID == greaseList[i].GreaseID)
                                {
                                    lubrication.Grease.GreaseID = newGrease.GreaseID;
                                    lubrication.Grease.GreaseOrder = newGrease.GreaseOrder;
                                }
                            }
                        }
                    }
                }
                greaseList[i] = newGrease;
            }
        }
    }

    /// <summary>
    /// Same pattern as SaveGreases for grease guns, with the gun order carried to the repointed
    /// measurements.
    /// </summary>
    private void SaveGreaseGuns(IDbTransaction trans)
    {
        GreaseGunBusinessLogic.RefreshGreaseGunListCache();

        for (int i = 0; i < greaseGunList.Count; i++)
        {
            GreaseGunBusinessLogic greaseGunMgr = new GreaseGunBusinessLogic();
            UltraWave_Suite.GreaseGun.GreaseGun newGreaseGun = greaseGunMgr.RestoreGreaseGun(greaseGunList[i]);

            greaseGunIds.Add(greaseGunList[i].GreaseGunID.Value, newGreaseGun.GreaseGunID.Value);

            if (newGreaseGun != null)
            {
                if (newGreaseGun.GreaseGunID != greaseGunList[i].GreaseGunID)
                {
                    var lubrications = measurList.FindAll(n => ((n.Sensor.IsLubrication) && (!n.Sensor.IsExtended)));
                    for (int j = 0; j < lubrications.Count; j++)
                    {
                        BasicMeasurement lubrication = lubrications[j] as BasicMeasurement;
                        if (lubrication != null)
                        {
                            if (lubrication.GreaseGun != null)
                            {
                                if (lubrication.GreaseGun.GreaseGunID == greaseGunList[i].GreaseGunID)
                                {
                                    lubrication.GreaseGun.GreaseGunID = newGreaseGun.GreaseGunID;
                                    lubrication.GreaseGun.GreaseGunOrder = newGreaseGun.GreaseGunOrder;
                                }
                            }
                        }
                    }
                }
                greaseGunList[i] = newGreaseGun;
            }
        }
    }

    /// <summary>
    /// Restores custom bearings and records their ids. Basic lubrication measurements using a
    /// changed bearing id are repointed.
    /// </summary>
    private void SaveBearings(IDbTransaction trans)
    {
        BearingBusinessLogic.RefreshBearingListCache();
        BearingBusinessLogic bearingMgr = new BearingBusinessLogic();

        for (int i = 0; i < bearingList.Count; i++)
        {
            UltraWave_Suite.Bearing.Bearing newBearing = bearingMgr.RestoreUserBearing(bearingList[i]);

            bearingIds.Add(bearingList[i].BearingID.Value, newBearing.BearingID.Value);

            if (newBearing != null)
            {
                if (newBearing.BearingID != bearingList[i].BearingID)
                {
                    var lubrications = measurList.FindAll(n => ((n.Sensor.IsLubrication) && (!n.Sensor.IsExtended)));
                    for (int j = 0; j < lubrications.Count; j++)
                    {
                        BasicMeasurement lubrication = lubrications[j] as BasicMeasurement;
                        if (lubrication != null)
                        {
                            if (lubrication.Bearing != null)
                            {
                                if (lubrication.Bearing.BearingID == bearingList[i].BearingID)
                                {
                                    lubrication.Bearing.BearingID = newBearing.BearingID;
                                }
                            }
                        }
                    }
                }
                bearingList[i] = newBearing;
            }
        }
    }

    /// <summary>
    /// Recreates the measurement references of one source category. A reference is attached only if
    /// its measurement was saved in this paste, and its new id is recorded for
    /// UpdateRelativeAlarms.
    /// </summary>
    private void SaveMeasureRefs(int nodeid)
    {
        List<MeasureRef> nodeMeasurRefs = measurRefs.FindAll(n => n.MeasureNodeId == nodeid);
        if (nodeMeasurRefs.Count > 0)
        {
            MeasurementBusinessLogic measurMgr = new MeasurementBusinessLogic(measurIds[nodeid]);

            for (int i = 0; i < nodeMeasurRefs.Count; i++)
            {
                if (measurDataIds.ContainsKey(nodeid.ToString() + "-" + nodeMeasurRefs[i].MeasureId.ToString()))
                {
                    int softMeasurId = measurDataIds[nodeid.ToString() + "-" + nodeMeasurRefs[i].MeasureId.ToString()];
                    Nullable<int> refId = measurMgr.AttachAndSaveMeasurementReference(softMeasurId, nodeMeasurRefs[i].SoftId);

                    if (refId != null)
                        refMeasurIds.Add(nodeMeasurRefs[i].RefId, refId.Value);
                }
            }
        }
    }

    /// <summary>
    /// Reattaches graph cursors to the new category and the new measurement. A cursor is skipped
    /// when either is missing, for example when its measurement was not copied.
    /// </summary>
    private void SaveGraphCursors(int nodeid)
    {
        List<GraphCursor> nodeGraphCursors = graphCursors.FindAll(n => ((n.NodeID != null) && (n.NodeID == nodeid)));
        for (int i = 0; i < nodeGraphCursors.Count; i++)
        {
            Nullable<int> targetNode = null, targetMeasurement = null;
            if (measurIds.ContainsKey(nodeid))
                targetNode = measurIds[nodeid];
            if (measurDataIds.ContainsKey(nodeid.ToString() + "-" + nodeGraphCursors[i].MeasurementID.ToString()))
                targetMeasurement = measurDataIds[nodeid.ToString() + "-" + nodeGraphCursors[i].MeasurementID.ToString()];

            if ((targetNode != null) && (targetMeasurement != null))
            {
                nodeGraphCursors[i].MeasurementID = targetMeasurement;
                nodeGraphCursors[i].NodeID = targetNode;
                domainGraphManager.AttachAndSaveGraphCursor(nodeGraphCursors[i]);
            }
        }
    }

    /// <summary>
    /// Points each relative alarm at the new reference id and updates it. Alarms whose reference
    /// was not recreated are left unchanged.
    /// </summary>
    private void UpdateRelativeAlarms(IDbTransaction trans)
    {
        for (int i = 0; i < relativeAlarms.Count; i++)
        {
            if (relativeAlarms[i].RelativeModeAlarm.Reference != null)
            {
                if (refMeasurIds.ContainsKey(relativeAlarms[i].RelativeModeAlarm.Reference.ReferenceID.Value))
                {
                    relativeAlarms[i].RelativeModeAlarm.Reference.ReferenceID = refMeasurIds[relativeAlarms[i].RelativeModeAlarm.Reference.ReferenceID.Value];
                    alarmManager.UpdateAlarm(relativeAlarms[i], trans);
                }
            }
        }
    }

    /// <summary>
    /// In a cross-schema paste, alarms tied to this source category are moved to its new id. This
    /// runs only after the category is saved, because measurIds must hold the key.
    /// </summary>
    private void UpdateNodeAlarm(int nodeid, IDbTransaction trans)
    {
        if (schemaName != ConnectionSettings.Schema)
        {
            for (int i = 0; i < alarms.Count; i++)
            {
                if (alarms[i].NodeID == nodeid)
                {
                    alarms[i].NodeID = measurIds[nodeid];
                    alarmManager.UpdateAlarm(alarms[i], trans);
                }
            }
        }
    }

    /// <summary>
    /// A navigation point is copied only when both ends are in the pasted branch. Its own node must
    /// be a saved tree node; its link may be a tree node or a category. Points linking outside the
    /// branch are skipped. m_guid is cleared and the ids are replaced before Set.
    /// </summary>
    private void SaveNavigationPoints()
    {
        for (int i = 0; i < navPoints.Count; i++)
        {
            NaviPoint nPoint = navPoints[i] as NaviPoint;
            if (nPoint != null)
            {
                Nullable<int> linkNodeID = null, pointNodeID = null;
                if (nodeIds.ContainsKey(nPoint.LinkedNodeID.Value))
                {
                    linkNodeID = nodeIds[nPoint.LinkedNodeID.Value];
                }
                else if(measurIds.ContainsKey(nPoint.LinkedNodeID.Value))
                {
                    linkNodeID = measurIds[nPoint.LinkedNodeID.Value];
                }

                if (nodeIds.ContainsKey(nPoint.NodeID.Value))
                {
                    pointNodeID = nodeIds[nPoint.NodeID.Value];
                }

                if (linkNodeID != null && pointNodeID != null)
                {
                    nPoint.m_guid = Guid.Empty;
                    nPoint.NodeID = pointNodeID;
                    nPoint.LinkedNodeID = linkNodeID;
                    PersistenceFacade.GetInstance.Set(nPoint);
                }
            }
        }
    }

    /// <summary>
    /// Only comments on wave files copied in this paste are saved, attached to the new file id with
    /// their coordinates, text and FFT function.
    /// </summary>
    private void SavePeakComments()
    {
        for (int i = 0; i < peakComments.Count; i++)
        {
            if (waveFileIds.ContainsKey(peakComments[i].WaveID.Value))
            {
                int newFileId = waveFileIds[peakComments[i].WaveID.Value];
                domainGraphManager.SavePeakComment(newFileId, peakComments[i].PeakXCordinate.Value, peakComments[i].PeakYCordinate.Value, 
                    peakComments[i].CommentXCordinate.Value, peakComments[i].CommentYCordinate.Value, peakComments[i].CommentText, peakComments[i].SpecialFFTFunction.Value);
            }
        }
    }
    #endregion
}
