/*
 * Extends the checked selection form with a second checklist of trend values. The base list offers
 * the other measurement points of the current database, pre-checked when they are already
 * overlaid. The added list offers the value layers, all checked at first. After the dialog closes,
 * callers read the chosen ids from OverlayIDs, each layer flag from its Show…Layer property, and
 * the outcome from GetCurrentStatus.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.CustomUIControls;
using UltraWave_Suite.Node;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite.Basic_Trending
{
    /// <summary>
    /// Picks the measurement points whose trends are drawn over the trend of the main point, and
    /// which values of them are drawn.
    /// </summary>
    public class GraphOptions : CheckedSelectionForm
    {
        /// <summary>
        /// Each name's position is the index its Show…Layer property reads, so adding or moving a
        /// name shifts those properties too.
        /// </summary>
        private static readonly string[] LayerNames =
        {
            "US RMS", "US Max RMS", "US Peak", "US Crest factor",
            "LUBEsense RMS", "LUBEsense Max RMS", "LUBEsense Peak", "LUBEsense Crest factor", "LUBEsense Grease quantity",
            "Acceleration RMS", "Acceleration Peak", "Acceleration Crest factor", "Velocity RMS",
            "Dry temperature", "Relative humidity"
        };

        private readonly CheckedListBox m_layers = new CheckedListBox();

        public GraphOptions(MeasurementNode mainCategory, List<MeasurementNode> overlayCategoryList)
            : base("Overlay")
        {
            // Widens the base form by 210 pixels so the 200-pixel layer list fits beside the point
            // list.
            ClientSize = new System.Drawing.Size(ClientSize.Width + 210, ClientSize.Height);
            m_layers.CheckOnClick = true;
            m_layers.SetBounds(420, 10, 200, 275);
            foreach (string layer in LayerNames)
                m_layers.Items.Add(layer, true);
            Controls.Add(m_layers);
            // A null overlay list counts as empty; the ids are kept to pre-check the points
            // already drawn.
            List<int?> overlays = (overlayCategoryList ?? new List<MeasurementNode>()).Select(n => n.NodeID).ToList();
            // Without a current database, no points are offered.
            if (BLShared.CurrentDatabaseID.HasValue)
            {
                foreach (CategoryView category in NodeBusinessLogic.RetrieveCategories(BLShared.CurrentDatabaseID.Value))
                {
                    // The main point, points without an id and extended categories are left out;
                    // each item's key is the id as text.
                    if (category.NodeID.HasValue && category.NodeID != mainCategory.NodeID && !category.IsExtended)
                        AddItem(NodeBusinessLogic.RetrieveFullPath(category.NodeID.Value, true), category.NodeID.Value.ToString(), overlays.Contains(category.NodeID));
                }
            }
        }

        public BLShared.UIStatus GetCurrentStatus
        {
            // Only OK counts as completed; Cancel or any other way of closing gives UserCanceled.
            get { return DialogResult == System.Windows.Forms.DialogResult.OK ? BLShared.UIStatus.Completted : BLShared.UIStatus.UserCanceled; }
        }

        private bool ShowLayer(int index)
        {
            // The index must lie within the fifteen layers, 0 to 14.
            return m_layers.GetItemChecked(index);
        }

        public bool ShowUSRMSLayer { get { return ShowLayer(0); } }
        public bool ShowUSMaxRMSLayer { get { return ShowLayer(1); } }
        public bool ShowUSPeakLayer { get { return ShowLayer(2); } }
        public bool ShowUSCrestLayer { get { return ShowLayer(3); } }
        public bool ShowLubeSenseRMSLayer { get { return ShowLayer(4); } }
        public bool ShowLubeSenseMaxRMSLayer { get { return ShowLayer(5); } }
        public bool ShowLubeSensePeakLayer { get { return ShowLayer(6); } }
        public bool ShowLubeSenseCrestLayer { get { return ShowLayer(7); } }
        public bool ShowLubeSenseGreaseQtyLayer { get { return ShowLayer(8); } }
        public bool ShowVibAccRMSLayer { get { return ShowLayer(9); } }
        public bool ShowVibAccPeakLayer { get { return ShowLayer(10); } }
        public bool ShowVibAccCrestLayer { get { return ShowLayer(11); } }
        public bool ShowVibVeloRMSLayer { get { return ShowLayer(12); } }
        public bool ShowHumDryTempLayer { get { return ShowLayer(13); } }
        public bool ShowHumRelLayer { get { return ShowLayer(14); } }

        /// <summary>The node ids of the chosen overlay points.</summary>
        public List<string> OverlayIDs
        {
            // The keys are the id texts given to AddItem in the constructor, so callers get
            // strings, not ints.
            get { return CheckedKeys<string>(); }
        }
    }
}
