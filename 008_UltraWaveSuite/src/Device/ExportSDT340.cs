/*
 * Writes a node tree into the 340 database. Export first saves a root location, then walks the
 * tree recursively from the database node. Along the way it turns tree nodes into assets and
 * location pass-throughs, category-typed nodes into points of measure, and measurement nodes into
 * dynamic or static points. Each saved key is passed down as the parent key for the children. The
 * manager fields are created in Export and used throughout the walk, so the private methods depend
 * on Export having run first. After the walk, every survey list is saved and given its new id.
 */
using System;
using System.Collections.Generic;
using UltraWave_Suite.Node;
using UltraWave_Suite.PointOfMeasure;
using UltraWave_Suite.Asset;
using UltraWave_Suite.AssetReadable;
using UltraWave_Suite.Location;
using UltraWave_Suite.SurveyList;
using UltraWave_Suite.PointOfMeasureDynamic;
using UltraWave_Suite.PointOfMeasureDynCalcConstantList;
using UltraWave_Suite.PointOfMeasureDynParam;
using UltraWave_Suite.PointOfMeasureStatic;
using System.Collections;

namespace UltraWave_Suite.Device
{
    public class ExportSDT340 
    {
        #region "local private variables"
        /// <summary>
        /// Null until Export assigns them; Export340Database uses them directly.
        /// </summary>
        private AssetBusinessLogic _assetManager;
        private AssetReadableBusinessLogic _assetReadableManager;
        private PointOfMeasureBusinessLogic _pointOfMeasureManager;
        private PointOfMeasureDynamicBusinessLogic _pointOfMeasureDynamicManager;
        private PointOfMeasureDynCalcConstantListBusinessLogic _pointOfMeasureDynCalConstantListManager;
        private PointOfMeasureDynParamBusinessLogic _pointOfMeasureDynParamManager;
        private PointOfMeasureStaticBusinessLogic _pointOfMeasureStaticManager;
        private Node.NodeBusinessLogic _NodeManager;
        private Alarm.AlarmBusinessLogic _AlarmManager;

        private List<NodeBase> pointOfMeasureDynamicList = new List<NodeBase>();
        private List<NodeBase> pointOfMeasureStaticList = new List<NodeBase>();

        private Hashtable pointOfMeasureDynamicHashTable = new Hashtable();
        private Hashtable pointOfMeasureStaticHashTable = new Hashtable();

        /// <summary>
        /// Created in Export and used during the walk to register measurement nodes with the
        /// surveys.
        /// </summary>
        private SurveyList.SurveyList340DataAccess _SurveyDataAccess;
        #endregion

        public ExportSDT340()
        {
        }

        #region "public"
        public void Export(Node.DatabaseNode _CurrentDatabase, List<SurveyList.SurveyList> _Surveys, List<Alarm.Alarm> _Alarms, List<Alarm.RelativeValues> _RelatieveValues, List<UltraWave_Suite.Measurement.MeasurementBase> _LastMeasurements)
        {
            _NodeManager = new NodeBusinessLogic();
            LocationBusinessLogic _LocationBL = new LocationBusinessLogic();
            
            // The root location is named from the node manager, tagged with the licence serial
            // number, and has no parent or plant, which makes it the top of the exported tree.
            Location.Location _RootNode = new Location.Location();
            _RootNode.Name = _NodeManager.RootName();
            _RootNode.Description = "From UAS3";
            _RootNode.SortOrder = 1;
            _RootNode.ParentId = null;
            _RootNode.PlantId = null;
            _RootNode.TagId = CheckInstall.Base_Classes.License.LicenseLogic.p_SerialNumber;

            _assetManager = new AssetBusinessLogic();
            _assetReadableManager = new AssetReadableBusinessLogic();
            _pointOfMeasureManager = new PointOfMeasureBusinessLogic();
            _pointOfMeasureDynamicManager = new PointOfMeasureDynamicBusinessLogic();
            _pointOfMeasureDynCalConstantListManager = new PointOfMeasureDynCalcConstantListBusinessLogic();
            _pointOfMeasureDynParamManager = new PointOfMeasureDynParamBusinessLogic();
            _pointOfMeasureStaticManager = new PointOfMeasureStaticBusinessLogic();
            _SurveyDataAccess = new SurveyList340DataAccess();

            SystemConfig.Schema schema = new SystemConfig.Schema();
            schema.SchemaCode = Database.DAShared.SessionSchema;
            
            // The root is saved under the session schema name. Its returned id becomes the parent
            // key for everything the database node holds.
            int? _id = _LocationBL.SaveLocation(_RootNode, schema.GetShemaName());
            _RootNode.Id = _id;

            // With a null parent node, the database node takes the location branch of the walk.
            // Its _currentId is the root location id, so its direct children are saved against
            // that location.
            Export340Database(_CurrentDatabase, _id, null, _Surveys, _LastMeasurements); // Create location node structure

            // Surveys are saved only after the walk has passed every measurement node to
            // SetTreeNode.
            BuildSDT340Survey(_CurrentDatabase, _Surveys);
        }
        #endregion
        #region "private"
        // This method will build all the AssetNodes and all the PointOfMeasure nodes
        private void Export340Database(Node.NodeBase node, int? _parentId, Node.NodeBase _ParentNode, List<SurveyList.SurveyList> _Surveys, List<UltraWave_Suite.Measurement.MeasurementBase> _LastMeasurements)
        {
            // Links the node to its parent. The loop below sets the same link on each child before
            // recursing.
            node.ParentNode = _ParentNode;

            int? _currentId = null;
            switch (node.TreeNodeType)
            {
                case NodeBusinessLogic.TreeNodeTypes.Database:
                case NodeBusinessLogic.TreeNodeTypes.TreeNode:
                case NodeBusinessLogic.TreeNodeTypes.None:

                    // The parent's key is stored as AssetReadable. Because SaveAsset returns the
                    // readable row's key, a point of measure under an asset is tied to that
                    // readable row.
                    if (node.ChildNodeType == Node.NodeBusinessLogic.ChildNodeTypes.Category || node.TreeNodeType340 == Node.NodeBusinessLogic.TreeNodeTypes340.PointOfMeasure)
                    {
                        node.TreeNodeType340 = Node.NodeBusinessLogic.TreeNodeTypes340.PointOfMeasure;

                        PointOfMeasure.PointOfMeasure _pointOfMeasure = new PointOfMeasure.PointOfMeasure();
                        _pointOfMeasure.Name = node.NodeName;
                        _pointOfMeasure.SortOrder = Convert.ToInt32(node.NodeOrder);
                        _pointOfMeasure.AssetReadable = _parentId;
                        _pointOfMeasure.Tagid = node.m_guid;
                        _currentId = _pointOfMeasureManager.SavePointOfMeasure(_pointOfMeasure);
                    }
                    else
                    {
                        // Only TreeNode types become assets. Database and None nodes fall into the
                        // location branch and just forward the parent key.
                        if (node.TreeNodeType == Node.NodeBusinessLogic.TreeNodeTypes.TreeNode)
                        {
                            node.TreeNodeType340 = Node.NodeBusinessLogic.TreeNodeTypes340.Asset;

                            Asset.Asset _asset = new Asset.Asset();
                            _asset.Name = node.NodeName;
                            _asset.SortOrder = Convert.ToInt32(node.NodeOrder);
                            _asset.TagId = node.m_guid;

                            // A top-level asset directly under the database node gets the root
                            // location as LocationId. For database → pump → motor, the pump gets
                            // LocationId and the motor gets ParentId set to the pump's returned
                            // key.
                            if (_ParentNode.TreeNodeType == Node.NodeBusinessLogic.TreeNodeTypes.Database)
                            {
                                _asset.LocationId = _parentId;
                            }
                            else
                            {
                                _asset.ParentId = _parentId;
                            }

                            _currentId = _assetManager.SaveAsset(_asset);
                        }
                        else    // location
                        {
                            node.TreeNodeType340 = Node.NodeBusinessLogic.TreeNodeTypes340.Location;
                            // No row is written, so the children attach to the same key this node
                            // received.
                            _currentId = _parentId;
                        }
                    }

                    // If a save returned no key, for example on a non-SQLite database, the whole
                    // subtree is skipped.
                    if (_currentId.HasValue)
                    {
                        foreach (Node.NodeBase childNode in node.ChildNodes)
                        {
                            childNode.ParentNode = (Node.NodeBase)node;
                            Export340Database(childNode, _currentId, node, _Surveys, _LastMeasurements);
                        }
                    }

                    break;

                // Only measurement nodes are exported in this case; other category nodes are
                // ignored, and their children are not visited.
                case NodeBusinessLogic.TreeNodeTypes.Category:

                    MeasurementNode _MP = node as MeasurementNode;

                    if (_MP != null)
                    {
                        // The first measurement whose CategoryID matches this node is chosen. It
                        // may be null, and that null is passed on to the save calls.
                        UltraWave_Suite.Measurement.MeasurementBase _LastMeasurement = _LastMeasurements.Find(delegate(UltraWave_Suite.Measurement.MeasurementBase m) { return m.CategoryID == node.NodeID; });
                        if (_LastMeasurement != null)
                            _LastMeasurement.Volume = Convert.ToDouble(_MP.CategoryDetail.Volume);

                        if (_MP.IsExtended)
                        {
                            node.TreeNodeType340 = Node.NodeBusinessLogic.TreeNodeTypes340.PointOfMeasureDynamic;

                            // Convert.ToInt32 on a null key gives 0, so a point with no parent key
                            // is saved with parent 0.
                            int? pomDynamicID = _pointOfMeasureDynamicManager.SavePointOfMeasureDynamic(_MP, Convert.ToInt32(_parentId), _LastMeasurement);
                            // Calculation constants and sensor parameters are saved only when the
                            // dynamic point produced a key, and they are attached to that key.
                            if (pomDynamicID.HasValue)
                            {
                                _pointOfMeasureDynCalConstantListManager.SavePointOfMeasureDynCalcConstantList(_MP.CategoryDetail, Convert.ToInt32(pomDynamicID), _LastMeasurement);
                                _pointOfMeasureDynParamManager.SavePointOfMeasureDynParam(_MP.CategoryDetail.CategorySensor, Convert.ToInt32(pomDynamicID), _LastMeasurement);

                            }
                        }
                        else
                        {
                            node.TreeNodeType340 = Node.NodeBusinessLogic.TreeNodeTypes340.PointOfMeasureStatic;

                            _pointOfMeasureStaticManager.SavePointOfMeasureStatic(_MP, Convert.ToInt32(_parentId), _LastMeasurement);
                        }

                        // Runs for both dynamic and static points, after their rows are written.
                        _SurveyDataAccess.SetTreeNode(_Surveys, node);
                    }

                    break;
            }

        }

        private void BuildSDT340Survey(Node.NodeBase node, List<SurveyList.SurveyList> _Surveys)
        {
            SurveyList340DataAccess _SAccess = new SurveyList340DataAccess();
            // Each survey is saved in list order, and its new id is written back onto the same
            // object, so the caller's list holds the ids afterwards.
            for (int i = 0; i < _Surveys.Count; i++)
            {
                SurveyList.SurveyList _SurveyList = _Surveys[i];

                _SurveyList.SurverListID = _SAccess.SaveSurveyList(_Surveys[i]);
            }
        }

        private void SaveAlarms(List<Alarm.Alarm> _Alarms)
        {
            // Creates a fresh alarm manager on every call.
            _AlarmManager = new Alarm.AlarmBusinessLogic(true);
            foreach (Alarm.Alarm al in _Alarms)
            {
                // Each alarm receives the id returned by its save, which replaces whatever AlarmID
                // it had before.
                al.AlarmID = _AlarmManager.SaveAlarmSDT340(al);
            }
        }
       #endregion
    }
}
