using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UltraWave_Suite.CustomUIControls.StaticTrendPanel;
using ZedGraph;

namespace UltraWave_Suite.Basic_Trending
{
    /// <summary>
    /// Basic trending window of one measurement point (MDI child of the main window): the curves
    /// that StaticTrendBusinessLogic loads for the point (readings over time), one line each.
    /// Closing it takes it out of TrendingGraph's list.
    /// </summary>
    public class frmStaticTrending : Form
    {
        private readonly ZedGraphControl zgTrend = new ZedGraphControl();
        private readonly StaticTrendBusinessLogic _GraphManager;

        public frmStaticTrending(int NodeID)
        {
            this.NodeID = NodeID;
            Text = "Basic trending";
            Icon = Properties.Resources.GARRALIAIcon;
            ClientSize = new Size(800, 500);
            zgTrend.Dock = DockStyle.Fill;
            Controls.Add(zgTrend);

            _GraphManager = new StaticTrendBusinessLogic(NodeID);
            FormClosed += delegate { TrendingGraph.RemoveGraph_StatTrend(this); };
            Load += delegate { LoadGraph(); };
        }

        /// <summary>The measurement point shown.</summary>
        public int NodeID { get; }

        /// <summary>Reads the point's readings again and redraws the curves.</summary>
        public void LoadGraph()
        {
            if (Tag != null)
                Text = "Basic trending - " + Tag;
            _GraphManager.Reset();
            if (_GraphManager.VerifyMeasurementNodes())
                _GraphManager.LoadGraph(false, true, null);

            GraphPane pane = zgTrend.GraphPane;
            pane.CurveList.Clear();
            pane.Title.Text = _GraphManager.MainCategory != null ? _GraphManager.MainCategory.NodeName : string.Empty;
            pane.XAxis.Type = AxisType.Date;
            pane.XAxis.Title.Text = "Date";
            pane.YAxis.Title.Text = string.Empty;
            foreach (Curve curve in _GraphManager.CurveList)
            {
                if (!curve.Visible)
                    continue;
                PointPairList points = new PointPairList();
                for (int i = 0; i < curve.XData.Count && i < curve.YData.Count; i++)
                {
                    // A not-collected reading (the null value) is a missing point: the line breaks there, as on the tile trend.
                    points.Add(curve.XData[i], curve.YData[i] != StaticTrendBusinessLogic.StaticTrendNullValue ? curve.YData[i] : PointPair.Missing);
                }
                pane.AddCurve(curve.ToString(), points, curve.LineColor, SymbolType.Circle);
                if (pane.YAxis.Title.Text.Length == 0)
                    pane.YAxis.Title.Text = curve.YAxisTitle;
            }
            zgTrend.AxisChange();
            zgTrend.Invalidate();
        }
    }

    /// <summary>
    /// The open basic trending windows, one per measurement point, and the one shown as quick
    /// view (if any).
    /// </summary>
    public static class TrendingGraph
    {
        private static readonly List<frmStaticTrending> _GraphList_StatTrend = new List<frmStaticTrending>();

        public static frmStaticTrending QuickView = null;

        public static List<frmStaticTrending> GraphList_StatTrend
        {
            get { return _GraphList_StatTrend; }
        }

        /// <summary>The open window of the point, or null.</summary>
        public static frmStaticTrending FindGraph_StatTrend(int NodeID)
        {
            return _GraphList_StatTrend.Find(g => g.NodeID == NodeID);
        }

        public static void RemoveGraph_StatTrend(frmStaticTrending Graph)
        {
            _GraphList_StatTrend.Remove(Graph);
            if (QuickView == Graph)
                QuickView = null;
        }

        /// <summary>Closes every basic trending window.</summary>
        public static void RemoveAllGraphs_StatTrend()
        {
            foreach (frmStaticTrending graph in _GraphList_StatTrend.ToArray())
                graph.Close();
            _GraphList_StatTrend.Clear();
            QuickView = null;
        }
    }
}
