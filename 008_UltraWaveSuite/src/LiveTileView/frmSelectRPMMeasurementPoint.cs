/*
 * Shows a copy of an existing node tree in a dialog so the user can pick an RPM category. SetTree
 * clones the given tree, expands it, and has BuildParams walk every node recursively, restyling
 * nodes and marking selectable RPM categories with a Tag. The select button, double-click and
 * SelectedRPMNodeId all check that Tag, so SetTree has to run before the dialog is used.
 */
using Infragistics.Win.UltraWinTree;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UltraWave_Suite.Node;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite.LiveTileView
{
    public partial class frmSelectRPMMeasurementPoint : Form
    {
        NodeBusinessLogic _NodeManager = new NodeBusinessLogic();

        public frmSelectRPMMeasurementPoint()
        {
            InitializeComponent();
        }

        public void SetTree(UltraTree mainTree, int? _CategoryId, int? _ParentId)
        {
            try
            {
                // Saving to binary and loading from the bytes gives this dialog its own nodes, so
                // the restyling and hiding below leave the source tree unchanged.
                MemoryStream stream = new MemoryStream();
                mainTree.SaveAsBinary(stream);
                byte[] bTree = stream.ToArray();
                stream.Close();

                MemoryStream loadStream = new MemoryStream(bTree);
                utMainTree.LoadFromBinary(loadStream);

                utMainTree.ExpandAll();
                foreach (UltraTreeNode treeNode in utMainTree.Nodes)
                    BuildParams(treeNode, _CategoryId, _ParentId);
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "frmSelectRPMMeasurementPoint", "SetTree");
            }
        }
        private void BuildParams(UltraTreeNode treeNode, int? _CategoryId, int? _ParentId)
        {
            treeNode.Override.NodeAppearance.ResetForeColor();
            // Clearing Tag means that only nodes marked by this method count as RPM choices, even
            // if the source tree carried tags.
            treeNode.Tag = null;

            // Key must parse as an integer present in TreeNodes; otherwise the exception surfaces
            // from SetTree as GARRALIAException.
            int treeNodeId = Convert.ToInt32(treeNode.Key);

            NodeBaseView _NodeView = NodeBusinessLogic.TreeNodes[treeNodeId] as NodeBaseView;
            if (_NodeView.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
            {
                CategoryView cv = NodeBusinessLogic.CategoryViews.Find(view => view.NodeID == _NodeView.NodeID);
                if (cv != null)
                {
                    // The assignment sets visibility from IsRPM, and its value decides the branch,
                    // so non-RPM categories start hidden until the branches below adjust them.
                    if (treeNode.Visible = cv.CategorySensor.IsRPM)
                    {
                        treeNode.Tag = 1;
                        treeNode.Visible = true;
                        treeNode.Override.NodeAppearance.ForeColor = Color.DodgerBlue;
                        treeNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        // Only the first RPM category met in depth-first order is preselected,
                        // because later ones find a selection already present.
                        if (utMainTree.SelectedNodes.Count == 0)
                        {
                            utMainTree.ActiveNode = treeNode;
                            treeNode.Selected = true;
                        }
                    }
                    else if (cv.NodeID == _CategoryId)
                    {
                        treeNode.Visible = true;
                        treeNode.Override.NodeAppearance.ForeColor = Color.DarkViolet;
                        treeNode.Override.NodeAppearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
                        // The current category stays visible for orientation but cannot be
                        // selected, and having no Tag it could never be returned.
                        treeNode.Override.SelectionType = SelectType.None;
                    }
                    else
                    {
                        treeNode.Visible = false;
                    }
                }
                else
                {
                    treeNode.Visible = false;
                }
            }
            else if (_NodeView.NodeID == _ParentId)
            {
                treeNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                if (treeNode.Parent != null)
                {
                    treeNode.Parent.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                }
            }

            // Children of hidden nodes are still visited, so nested RPM categories are still
            // styled and tagged.
            foreach (UltraTreeNode node in treeNode.Nodes)
                BuildParams(node, _CategoryId, _ParentId);
        }

        public int? SelectedRPMNodeId()
        {
            // With extended selection only the first selected node is considered, and it must
            // carry the RPM Tag.
            if (utMainTree.SelectedNodes.Count > 0 && utMainTree.SelectedNodes[0].Tag != null)
                return Convert.ToInt32(utMainTree.SelectedNodes[0].Key);
            else
                return null;

        }

        private void utMainTree_BeforeSelect(object sender, BeforeSelectEventArgs e)
        {
            // Uses the same first-node Tag test as SelectedRPMNodeId, so the OK button is enabled
            // only when a value can be returned.
            selectBtn.Enabled = e.NewSelections.Count > 0 && e.NewSelections[0].Tag != null;
        }

        private void utMainTree_DoubleClick(object sender, EventArgs e)
        {
            // PerformClick closes the form through selectBtn's OK DialogResult.
            if(SelectedRPMNodeId().HasValue)
                selectBtn.PerformClick();
        }
    }
}
