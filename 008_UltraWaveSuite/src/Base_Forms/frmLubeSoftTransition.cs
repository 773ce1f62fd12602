/*
 * Builds a read-only list of lubrication points that still need data. The constructor lays out the
 * label, grid and OK button, then walks every entry of the static tree node table. It keeps the
 * category views flagged as lacking lubrication data and binds one row per point to the grid,
 * holding the point's full path and what it lacks.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using UltraWave_Suite.Node;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite.Base_Forms
{
    /// <summary>
    /// Shown once after the data folder was updated to the 2019 lubrication data: lists the
    /// lubrication points of the tree that still lack their bearing or a grease gun, so the user
    /// knows which points to complete.
    /// </summary>
    public class frmLubeSoftTransition : Form
    {
        private readonly UltraLabel lblInfo = new UltraLabel();
        private readonly UltraGrid grdPoints = new UltraGrid();
        private readonly UltraButton cmdOK = new UltraButton();

        /// <summary>
        /// Row type of the grid; its two properties become the grid's columns once the list is
        /// bound.
        /// </summary>
        private class MissingLubeData
        {
            public string Point { get; set; }
            public string Missing { get; set; }
        }

        public frmLubeSoftTransition()
        {
            Text = "Lubrication data";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new Size(520, 340);

            lblInfo.Text = "The lubrication data of this data folder was updated. The points below need a bearing and/or a grease gun before their lubrication can be calculated.";
            lblInfo.SetBounds(10, 10, 500, 40);
            grdPoints.SetBounds(10, 55, 500, 240);
            grdPoints.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cmdOK.Text = "OK";
            // OK, or Enter through AcceptButton, ends the dialog with DialogResult.OK; it is the
            // only button.
            cmdOK.DialogResult = DialogResult.OK;
            cmdOK.SetBounds(435, 305, 75, 25);
            cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.AddRange(new Control[] { lblInfo, grdPoints, cmdOK });
            AcceptButton = cmdOK;

            // RetrieveNodeFullPath is an instance method, hence this object; the tree table itself
            // is reached statically.
            NodeBusinessLogic nodeManager = new NodeBusinessLogic();
            List<MissingLubeData> points = new List<MissingLubeData>();
            foreach (DictionaryEntry entry in NodeBusinessLogic.TreeNodes)
            {
                CategoryView category = entry.Value as CategoryView;
                // Entries are skipped when they are not category views, are not flagged, or have
                // no id, since the path lookup needs one.
                if (category == null || !category.UnInitializedLubeData || !category.NodeID.HasValue)
                    continue;
                // With both flags set, Missing reads "bearing, grease gun"; with neither set it is
                // empty, but the row is still listed.
                List<string> missing = new List<string>();
                if (category.UnInitializedBearing) missing.Add("bearing");
                if (category.UnInitializedGreaseGun) missing.Add("grease gun");
                points.Add(new MissingLubeData { Point = nodeManager.RetrieveNodeFullPath(category.NodeID.Value, true), Missing = string.Join(", ", missing) });
            }
            grdPoints.DataSource = points;
        }
    }
}
