using System.Collections.Generic;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Node;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite.CustomUIControls.FrequencyDomainPanel
{
    /// <summary>
    /// Picks other measurement points with the same kind of sensor, to overlay the spectra of
    /// their last readings.
    /// </summary>
    public class OverlayOtherLocation : CheckedSelectionForm
    {
        public OverlayOtherLocation(MeasurementNode measurementNode)
            : base("Overlay other locations")
        {
            var groupType = measurementNode.CategoryDetail.CategorySensor.SensorGroupType;
            if (BLShared.CurrentDatabaseID.HasValue)
            {
                foreach (CategoryView category in NodeBusinessLogic.RetrieveCategories(BLShared.CurrentDatabaseID.Value))
                {
                    if (category.NodeID.HasValue && category.NodeID != measurementNode.NodeID
                        && category.CategorySensor != null && category.CategorySensor.SensorGroupType == groupType)
                        AddItem(NodeBusinessLogic.RetrieveFullPath(category.NodeID.Value, true), category.NodeID.Value, false);
                }
            }
        }

        /// <summary>The node ids of the chosen measurement points.</summary>
        public List<int> SelectedMeasurementIdList
        {
            get { return CheckedKeys<int>(); }
        }
    }
}
