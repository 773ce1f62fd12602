// Stand-in for the ProEssentials chart library: the chart controls (Pesgo scientific graph, Pepco pie chart) and the Api.
// A plain stand-in, not a renderer: the control keeps what the program gives it, draws the subsets as plain lines
// (or pie slices) in its client area, raises its events on mouse clicks, and its export writes an image file of what it drew.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.EventArg;
using Gigasoft.ProEssentials.Grids;

namespace Gigasoft.ProEssentials
{
    /// <summary>What the shared parts of both charts hold and do: data store, handle, menu, export.</summary>
    public abstract class PeChart : Control
    {
        private static readonly Dictionary<IntPtr, WeakReference> Charts = new Dictionary<IntPtr, WeakReference>();
        private static int _lastHandle;
        internal readonly List<double> XStore = new List<double>();
        internal readonly List<double> YStore = new List<double>();
        internal int SubsetCount = 1;
        internal int PointsPerSubset;
        private ContextMenuStrip _menu;
        private static readonly Color[] Palette = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta };

        protected PeChart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            IntPtr handle;
            lock (Charts)
            {
                // Chart handles here are sequential numbers mapped to weak references in a static
                // table, not native chart object handles as in ProEssentials; the Api methods find
                // a chart only through this table, and Dispose removes the entry.
                handle = new IntPtr(++_lastHandle);
                Charts[handle] = new WeakReference(this);
            }
            PeSpecial = new SpecialItems(handle);
            PeData = new DataItems(this);
            var subsetColors = new PeArray<Color>(i => Palette[i % Palette.Length]);
            PeColor = new ColorItems(subsetColors);
            PePlot = new PlotItems(subsetColors);
        }

        public DataItems PeData { get; }
        public PlotItems PePlot { get; }
        public ColorItems PeColor { get; }
        public StringItems PeString { get; } = new StringItems();
        public ConfigureItems PeConfigure { get; } = new ConfigureItems();
        public SpecialItems PeSpecial { get; }
        public UserInterfaceItems PeUserInterface { get; } = new UserInterfaceItems();

        internal static PeChart FromHandle(IntPtr hObject)
        {
            lock (Charts)
                return Charts.TryGetValue(hObject, out var w) ? w.Target as PeChart : null;
        }

        /// <summary>The flat data store that a property id of the Api addresses (X data 2135/3013, Y data 2140).</summary>
        internal List<double> Store(int property)
        {
            switch (property)
            {
                case 2135:
                case 3013: return XStore;
                case 2140: return YStore;
                default: return null;
            }
        }

        internal Color SubsetColor(int subset) { return PeColor.SubsetColors[subset]; }

        /// <summary>Clears data, titles and settings that Reset returns to their start.</summary>
        internal virtual void ResetChart()
        {
            XStore.Clear();
            YStore.Clear();
            SubsetCount = 1;
            PointsPerSubset = 0;
            PeString.MainTitle = PeString.SubTitle = PeString.XAxisLabel = "";
            PeString.YAxisLabels.Clear();
            PeString.SubsetLabels.Clear();
            PeString.PointLabels.Clear();
            PeString.MultiSubTitles.Clear();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        internal abstract void Draw(Graphics g, Rectangle area);

        protected static string Plain(string s)
        {
            return (s ?? "").Replace("|", "").Trim();
        }

        protected Font ChartFont(float scale, bool bold)
        {
            return new Font("Arial", Math.Max(6f, 8.5f * scale), bold ? FontStyle.Bold : FontStyle.Regular);
        }

        /// <summary>Titles at the top; returns the height they took.</summary>
        protected int DrawTitles(Graphics g, Rectangle area, IEnumerable<string> lines)
        {
            int y = area.Top + 4;
            using (var brush = new SolidBrush(PeColor.Text))
            using (var bold = ChartFont(1.2f, true))
            using (var font = ChartFont(1f, false))
            {
                bool first = true;
                foreach (var line in lines.Select(Plain).Where(l => l.Length > 0))
                {
                    var f = first ? bold : font;
                    var size = g.MeasureString(line, f);
                    g.DrawString(line, f, brush, area.Left + (area.Width - size.Width) / 2, y);
                    y += (int)size.Height + 2;
                    first = false;
                }
            }
            return y - area.Top;
        }

        /// <summary>Draws the table annotations of a chart; returns the screen boxes of their cells.</summary>
        protected List<(int table, int row, int col, RectangleF box)> DrawTables(Graphics g, Rectangle area, TableItemsBase tables,
            Func<int, int, int, Color> cellColor, bool centered)
        {
            var cells = new List<(int, int, int, RectangleF)>();
            if (!tables.Show) return cells;
            using (var font = ChartFont(tables.TextSize / 100f, false))
            {
                foreach (var t in tables.Tables.ToList())
                {
                    var shape = tables.Shape(t);
                    int rows = shape[0], cols = shape[1];
                    if (rows <= 0 || cols <= 0) continue;
                    var texts = new string[rows, cols];
                    float cellW = 20, cellH = font.Height + 4;
                    for (int r = 0; r < rows; r++)
                        for (int c = 0; c < cols; c++)
                        {
                            texts[r, c] = tables.Text.Get(t, r, c) ?? "";
                            cellW = Math.Max(cellW, g.MeasureString(texts[r, c], font).Width + 6);
                        }
                    float left = centered ? area.Left + (area.Width - cellW * cols) / 2 + shape[2] : area.Left + shape[2];
                    float top = area.Top + shape[3];
                    var box = new RectangleF(left, top, cellW * cols, cellH * rows);
                    if (tables.BackColor.A > 0)
                        using (var b = new SolidBrush(tables.BackColor)) g.FillRectangle(b, box);
                    if (tables.Border != TABorder.NoBorder)
                        g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
                    for (int r = 0; r < rows; r++)
                        for (int c = 0; c < cols; c++)
                        {
                            var cell = new RectangleF(left + c * cellW, top + r * cellH, cellW, cellH);
                            using (var b = new SolidBrush(cellColor(t, r, c)))
                                g.DrawString(texts[r, c], font, b, cell.X + 3, cell.Y + 2);
                            cells.Add((t, r, c, cell));
                        }
                }
            }
            return cells;
        }

        /// <summary>An image of what the chart shows, at the given size.</summary>
        internal Bitmap RenderImage(int width, int height)
        {
            var bmp = new Bitmap(Math.Max(width, 16), Math.Max(height, 16));
            using (var g = Graphics.FromImage(bmp))
                Draw(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
            return bmp;
        }

        /// <summary>
        /// Export as the export settings (PeUserInterface.Dialog) ask: the type picks the image format, the size in
        /// pixels comes from ExportUnitXDef/YDef (else the control's size), the destination is the clipboard or a file
        /// (ExportFileDef, else a file the user picks).
        /// </summary>
        internal void ExportImage()
        {
            var d = PeUserInterface.Dialog;
            int w = Width, h = Height;
            if (int.TryParse(d.ExportUnitXDef, NumberStyles.Integer, CultureInfo.InvariantCulture, out var ux) && ux > 0 &&
                int.TryParse(d.ExportUnitYDef, NumberStyles.Integer, CultureInfo.InvariantCulture, out var uy) && uy > 0)
            { w = ux; h = uy; }
            string dest = d.ExportDestDef.ToString().ToUpperInvariant();
            string type = d.ExportTypeDef.ToString().ToUpperInvariant();
            if (type == "TEXTFILE")
            {
                var path = ExportPath(".txt");
                if (path != null) File.WriteAllText(path, DataAsText());
                return;
            }
            using (var bmp = RenderImage(w, h))
            {
                if (dest.Contains("CLIPBOARD"))
                {
                    Clipboard.SetImage(bmp);
                    return;
                }
                ImageFormat format; string ext;
                if (type.Contains("BMP") || type.Contains("BITMAP")) { format = ImageFormat.Bmp; ext = ".bmp"; }
                else if (type.Contains("JP")) { format = ImageFormat.Jpeg; ext = ".jpg"; }
                else if (type.Contains("TIF")) { format = ImageFormat.Tiff; ext = ".tif"; }
                else { format = ImageFormat.Png; ext = ".png"; } // PNG; metafile types are written as PNG here
                var file = ExportPath(ext);
                if (file != null) bmp.Save(file, format);
            }
        }

        private string ExportPath(string ext)
        {
            var def = PeUserInterface.Dialog.ExportFileDef;
            if (!string.IsNullOrEmpty(def))
                return Path.HasExtension(def) ? def : def + ext;
            using (var dlg = new SaveFileDialog { DefaultExt = ext, Filter = "*" + ext + "|*" + ext })
                return dlg.ShowDialog(this) == DialogResult.OK ? dlg.FileName : null;
        }

        /// <summary>The data as text: one line per point, subset label, X and Y, tab-separated.</summary>
        internal string DataAsText()
        {
            var sb = new System.Text.StringBuilder();
            int points = Math.Max(PointsPerSubset, 1);
            for (int s = 0; s < SubsetCount; s++)
                for (int p = 0; p < points; p++)
                {
                    int i = s * points + p;
                    if (i >= YStore.Count && i >= XStore.Count) break;
                    sb.Append(PeString.SubsetLabels[s]).Append('\t')
                      .Append((i < XStore.Count ? XStore[i] : p).ToString(CultureInfo.InvariantCulture)).Append('\t')
                      .Append((i < YStore.Count ? YStore[i] : 0).ToString(CultureInfo.InvariantCulture)).AppendLine();
                }
            return sb.ToString();
        }

        /// <summary>The right-click menu: the program's custom entries, then Customize and Export where shown.</summary>
        protected virtual void AddMenuItems(ContextMenuStrip menu) { }

        protected virtual void OnCustomizeChosen() { }

        protected virtual void OnCustomMenuChosen(int index) { }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right) return;
            var menu = _menu ?? (_menu = new ContextMenuStrip());
            menu.Items.Clear();
            var m = PeUserInterface.Menu;
            for (int i = 0; i < m.CustomMenuText.Length(); i++)
            {
                string text = m.CustomMenuText[i];
                if (string.IsNullOrEmpty(text)) continue;
                if (text == "|") { menu.Items.Add(new ToolStripSeparator()); continue; }
                int index = i;
                var item = new ToolStripMenuItem(text) { Checked = m.CustomMenuState[i, 0] == CustomMenuState.Checked };
                item.Click += (s, a) => OnCustomMenuChosen(index);
                if (m.CustomMenuLocation[i] == CustomMenuLocation.Top) menu.Items.Insert(0, item); else menu.Items.Add(item);
            }
            AddMenuItems(menu);
            if (m.CustomizeDialog != MenuControl.Hide && PeUserInterface.Allow.Customization)
                menu.Items.Add("Customize...", null, (s, a) => OnCustomizeChosen());
            if (m.ExportDialog != MenuControl.Hide)
                menu.Items.Add("Export...", null, (s, a) => ExportImage());
            if (menu.Items.Count > 0) menu.Show(this, e.Location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _menu?.Dispose();
            lock (Charts) Charts.Remove(PeSpecial.HObject);
            base.Dispose(disposing);
        }
    }

    /// <summary>Function calls of a chart: re-read the settings and redraw.</summary>
    public class FunctionItems
    {
        internal readonly PeChart Chart;
        internal FunctionItems(PeChart chart) { Chart = chart; }
        /// <summary>
        /// Reset in this stub clears only the data, titles, annotations, zoom and axis settings
        /// that ResetChart lists, and every other property keeps its value; the library's Reset
        /// returns the chart's properties to their defaults.
        /// </summary>
        public void Reset() { Chart.ResetChart(); }
        /// <summary>
        /// These calls only schedule a repaint here, because Draw reads the properties again on
        /// every paint; ResetImage also ignores its width and height. The library rebuilds its
        /// chart image on these calls.
        /// </summary>
        public void Reinitialize() { Chart.Invalidate(); }
        public void PartialReinitialize() { Chart.Invalidate(); }
        public void ReinitializeResetImage() { Chart.Invalidate(); }
        public void ResetImage(int width, int height) { Chart.Invalidate(); }
        /// <summary>Asks for a redraw with new colours / rebuilt geometry (this stand-in redraws on the next paint).</summary>
        public bool Force3dxNewColors { get { return false; } set { if (value) Chart.Invalidate(); } }
        public bool Force3dxVerticeRebuild { get { return false; } set { if (value) Chart.Invalidate(); } }
    }

    /// <summary>What GetHotSpotData reports of the last GetHotSpot: the kind of object and its index.</summary>
    public struct HotSpotData
    {
        public HotSpotType Type;
        public int Data0;
        public int Data1;
    }

    /// <summary>Function calls of the scientific graph: pixel/graph conversion and hot spots.</summary>
    public class GraphFunctionItems : FunctionItems
    {
        private readonly Pesgo _graph;
        private HotSpotData _hotSpot;
        internal GraphFunctionItems(Pesgo graph) : base(graph) { _graph = graph; }

        /// <summary>Converts a pixel of the control to graph values (X, Y of the axis), or back when toPixel is set.</summary>
        public void ConvPixelToGraph(ref int axis, ref int x, ref int y, ref double graphX, ref double graphY, bool rightAxis, bool topAxis, bool toPixel)
        {
            var s = _graph.Scale(Chart.ClientRectangle, axis);
            if (toPixel)
            {
                x = (int)Math.Round(s.PixelX(graphX));
                y = (int)Math.Round(s.PixelY(graphY));
            }
            else
            {
                graphX = s.ValueX(x);
                graphY = s.ValueY(y);
            }
        }

        /// <summary>Looks for a line annotation, graph annotation, table cell or data point under the pixel; 0 when none.</summary>
        public int GetHotSpot(int x, int y)
        {
            _hotSpot = _graph.HitTest(new Point(x, y));
            return _hotSpot.Type == HotSpotType.None ? 0 : 1;
        }

        public HotSpotData GetHotSpotData() { return _hotSpot; }
    }

    /// <summary>The scientific graph: subsets of X/Y points drawn as lines, with annotations, cursor and zoom.</summary>
    public class Pesgo : PeChart
    {
        public delegate void CustomMenuEventHandler(object sender, CustomMenuEventArgs e);
        public delegate void CustomizeDlgEventHandler(object sender, EventArgs e);
        public delegate void CursorMovedEventHandler(object sender, EventArgs e);
        public delegate void GraphAnnotHotSpotEventHandler(object sender, GraphAnnotHotSpotEventArgs e);
        public delegate void VertLineAnnotHotSpotEventHandler(object sender, GraphAnnotHotSpotEventArgs e);
        public delegate void TableAnnotationEventHandler(object sender, TableAnnotationEventArgs e);

        public event CustomMenuEventHandler PeCustomMenu;
        public event CustomizeDlgEventHandler PeCustomizeDlg;
        public event CursorMovedEventHandler PeCursorMoved;
        public event GraphAnnotHotSpotEventHandler PeGraphAnnotHotSpot;
        public event VertLineAnnotHotSpotEventHandler PeVertLineAnnotHotSpot;
        public event TableAnnotationEventHandler PeTableAnnotation;

        private List<(int table, int row, int col, RectangleF box)> _tableCells = new List<(int, int, int, RectangleF)>();
        private Point? _zoomStart;
        private Point _zoomEnd;

        public Pesgo()
        {
            PeFunction = new GraphFunctionItems(this);
            PeString.Axis = () => PeGrid.WorkingAxis;
        }

        public GridItems PeGrid { get; } = new GridItems();
        public AnnotationItems PeAnnotation { get; } = new AnnotationItems();
        public BaseGraphFontItems PeFont { get; } = new BaseGraphFontItems();
        public LegendItems PeLegend { get; } = new LegendItems();
        public GraphFunctionItems PeFunction { get; }

        internal override void ResetChart()
        {
            PeAnnotation.Line.XAxis.Clear();
            PeAnnotation.Line.XAxisText.Clear();
            PeAnnotation.Line.XAxisType.Clear();
            PeAnnotation.Line.YAxis.Clear();
            PeAnnotation.Graph.X.Clear();
            PeAnnotation.Graph.Y.Clear();
            PeAnnotation.Graph.Text.Clear();
            PeAnnotation.Graph.Type.Clear();
            PeGrid.Zoom.Mode = false;
            PeGrid.MultiAxesSubsets.Clear();
            PeGrid.OverlapMultiAxes.Clear();
            PeGrid.WorkingAxis = 0;
            base.ResetChart();
        }

        /// <summary>The mapping between graph values and pixels of one drawing.</summary>
        internal struct GraphScale
        {
            public RectangleF Plot;
            public double MinX, MaxX, MinY, MaxY;
            public double PixelX(double v) { return Plot.Left + (v - MinX) / (MaxX - MinX) * Plot.Width; }
            public double PixelY(double v) { return Plot.Bottom - (v - MinY) / (MaxY - MinY) * Plot.Height; }
            public double ValueX(double px) { return MinX + (px - Plot.Left) / Plot.Width * (MaxX - MinX); }
            public double ValueY(double py) { return MinY + (Plot.Bottom - py) / Plot.Height * (MaxY - MinY); }
        }

        private bool IsNull(double v, double nullValue) { return double.IsNaN(v) || double.IsInfinity(v) || v == nullValue; }

        /// <summary>The points of a subset that are not null: (point index, x, y).</summary>
        internal IEnumerable<(int point, double x, double y)> SubsetPoints(int subset)
        {
            int points = PointsPerSubset > 0 ? PointsPerSubset : Math.Max(YStore.Count, 0);
            for (int p = 0; p < points; p++)
            {
                int i = subset * points + p;
                if (i >= YStore.Count) yield break;
                double x = i < XStore.Count ? XStore[i] : p;
                double y = YStore[i];
                if (IsNull(y, PeData.NullDataValue) || IsNull(x, PeData.NullDataValueX)) continue;
                yield return (p, x, y);
            }
        }

        private int SubsetsShown { get { return Math.Max(SubsetCount, 1); } }

        /// <summary>The Y axes: MultiAxesSubsets gives the number of subsets on each, in order (one axis when unset);
        /// they overlap in one plot, side by side on its left, each with its own title and scale.</summary>
        private int AxisCount { get { return Math.Max(1, PeGrid.MultiAxesSubsets.Length()); } }
        private const int AxisWidth = 68;

        private int AxisOf(int subset)
        {
            for (int a = 0, last = 0; a < PeGrid.MultiAxesSubsets.Length(); a++)
                if (subset < (last += PeGrid.MultiAxesSubsets[a])) return a;
            return 0;
        }

        /// <summary>The ranges shown on a Y axis: zoom, else manual scale where asked, else the data with a margin.</summary>
        internal GraphScale Scale(Rectangle area, int axis = 0)
        {
            double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
            for (int s = 0; s < SubsetsShown; s++)
                foreach (var pt in SubsetPoints(s))
                {
                    minX = Math.Min(minX, pt.x); maxX = Math.Max(maxX, pt.x);
                    if (AxisOf(s) != axis) continue;
                    minY = Math.Min(minY, pt.y); maxY = Math.Max(maxY, pt.y);
                }
            if (minX > maxX) { minX = PeData.DateTimeMode ? DateTime.Today.ToOADate() : 0; maxX = minX + 1; } // no point: a date axis shows today, not OADate 0 (1899)
            if (minY > maxY) { minY = 0; maxY = 1; }
            var c = PeGrid.Configure;
            switch (c.ManualScaleControlX)
            {
                case ManualScaleControl.MinMax:
                case ManualScaleControl.MinAndMax: minX = c.ManualMinX; maxX = c.ManualMaxX; break;
                case ManualScaleControl.Max: maxX = c.ManualMaxX; break;
                default: c.ManualMinX = minX; c.ManualMaxX = maxX; break;  // without a manual scale they answer the X range drawn
            }
            switch (c.ControlY[axis])
            {
                case ManualScaleControl.MinMax:
                case ManualScaleControl.MinAndMax: minY = c.MinY[axis]; maxY = c.MaxY[axis]; break;
                case ManualScaleControl.Max: maxY = c.MaxY[axis]; break;
                default:
                    double pad = (maxY - minY) * 0.05;
                    minY -= pad; maxY += pad; break;
            }
            var z = PeGrid.Zoom;
            if (z.Mode)
            {
                minX = z.MinX; maxX = z.MaxX;
                if (PeUserInterface.Allow.Zooming == AllowZooming.HorzAndVert && axis == 0) { minY = z.MinY; maxY = z.MaxY; }
            }
            if (maxX <= minX) maxX = minX + 1;
            if (maxY <= minY) maxY = minY + 1;
            if (!z.Mode) { z.MinX = minX; z.MaxX = maxX; if (axis == 0) { z.MinY = minY; z.MaxY = maxY; } }
            int titleLines = 1 + (PeString.SubTitle.Length > 0 ? 1 : 0) + PeString.MultiSubTitles.Length();
            float top = area.Top + 10 + titleLines * 16;
            float bottom = area.Bottom - 40 - (LegendShown ? 18 : 0);
            int axes = AxisWidth * (AxisCount - 1);
            var plot = new RectangleF(area.Left + 70 + axes, top, Math.Max(area.Width - 90 - axes, 10), Math.Max(bottom - top, 10));
            return new GraphScale { Plot = plot, MinX = minX, MaxX = maxX, MinY = minY, MaxY = maxY };
        }

        private bool LegendShown
        {
            get { return PeLegend.Show && Enumerable.Range(0, SubsetsShown).Any(s => PeString.SubsetLabels[s].Length > 0); }
        }

        private string AxisNumber(double v, bool x)
        {
            if (x && PeData.DateTimeMode)
            {
                try { return DateTime.FromOADate(v).ToString("g", CultureInfo.CurrentCulture); } catch (ArgumentException) { }
            }
            return v.ToString(Math.Abs(v) >= 1000 ? "0" : "0.###", CultureInfo.CurrentCulture);
        }

        private Pen SubsetPen(int subset)
        {
            var pen = new Pen(SubsetColor(subset), 1f);
            var type = PePlot.SubsetLineTypes[subset];
            string name = type.ToString();
            if (name.StartsWith("Black")) pen.Width = name.Length == 6 && char.IsDigit(name[5]) ? 2 + (name[5] - '0') : 3;
            if (type == LineType.ThickSolid) pen.Width = 3;
            if (name.Contains("ShortDash")) pen.DashStyle = DashStyle.Dot;
            else if (name.Contains("LongDash")) pen.DashStyle = DashStyle.Dash;
            else if (name.Contains("MultipleDash")) pen.DashStyle = DashStyle.DashDot;
            return pen;
        }

        internal override void Draw(Graphics g, Rectangle area)
        {
            using (var desk = new SolidBrush(PeColor.Desk)) g.FillRectangle(desk, area);
            if (PeConfigure.AntiAliasGraphics) g.SmoothingMode = SmoothingMode.AntiAlias;
            var titles = new List<string> { PeString.MainTitle.Length > 0 ? PeString.MainTitle : " ", PeString.SubTitle };
            for (int i = 0; i < PeString.MultiSubTitles.Length(); i++) titles.Add(PeString.MultiSubTitles[i]);
            DrawTitles(g, area, titles);
            var scales = Enumerable.Range(0, AxisCount).Select(a => Scale(area, a)).ToArray();
            var s = scales[0];
            var plot = s.Plot;
            using (var bg = new SolidBrush(PeColor.GraphBackground)) g.FillRectangle(bg, plot);
            var oldClip = g.Clip;
            using (var font = ChartFont(PeFont.SizeGlobalCntl, PeFont.Label.Bold))
            using (var text = new SolidBrush(PeColor.Text))
            using (var grid = new Pen(PeColor.GridLineColor) { DashStyle = PeGrid.Style == GridStyle.Dot ? DashStyle.Dot : DashStyle.Solid })
            {
                // grid and axis numbers, five divisions each way; an X number that would touch the one before is left out
                float lastRight = float.MinValue;
                for (int k = 0; k <= 5; k++)
                {
                    double vx = s.MinX + (s.MaxX - s.MinX) * k / 5, vy = s.MinY + (s.MaxY - s.MinY) * k / 5;
                    float px = (float)s.PixelX(vx), py = (float)s.PixelY(vy);
                    if (PeGrid.LineControl == GridLineControl.Both || PeGrid.LineControl == GridLineControl.XAxis)
                        g.DrawLine(grid, px, plot.Top, px, plot.Bottom);
                    if (PeGrid.LineControl == GridLineControl.Both || PeGrid.LineControl == GridLineControl.YAxis)
                        g.DrawLine(grid, plot.Left, py, plot.Right, py);
                    if (PeGrid.Option.ShowXAxis != ShowAxis.Empty)
                    {
                        string nx = AxisNumber(vx, true);
                        float w = g.MeasureString(nx, font).Width;
                        if (px - w / 2 >= lastRight)
                        {
                            g.DrawString(nx, font, text, px - w / 2, plot.Bottom + 3);
                            lastRight = px + w / 2 + 4;
                        }
                    }
                    for (int a = 0; a < scales.Length; a++)
                    {
                        string ny = AxisNumber(scales[a].MinY + (scales[a].MaxY - scales[a].MinY) * k / 5, false);
                        g.DrawString(ny, font, text, plot.Left - AxisWidth * a - g.MeasureString(ny, font).Width - 3, py - font.Height / 2f);
                    }
                }
                g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);
                g.DrawString(Plain(PeString.XAxisLabel), font, text, plot.Left + plot.Width / 2 - g.MeasureString(Plain(PeString.XAxisLabel), font).Width / 2, plot.Bottom + 18);
                for (int a = 0; a < scales.Length; a++)
                {
                    string label = Plain(PeString.YAxisLabels[a]);
                    var state = g.Save();
                    g.TranslateTransform(plot.Left - 68 - AxisWidth * a, plot.Top + plot.Height / 2 + g.MeasureString(label, font).Width / 2);
                    g.RotateTransform(-90);
                    g.DrawString(label, font, text, 0, 0);
                    g.Restore(state);
                }

                g.SetClip(plot);
                if (PeAnnotation.Show) DrawLineAnnotations(g, scales, font);
                for (int sub = 0; sub < SubsetsShown; sub++) DrawSubset(g, scales[AxisOf(sub)], sub);
                if (PeAnnotation.Show && PeAnnotation.Graph.Show) DrawGraphAnnotations(g, s);
                DrawCursor(g, s);
                if (_zoomStart.HasValue)
                    using (var zp = new Pen(Color.Gray) { DashStyle = DashStyle.Dash })
                        g.DrawRectangle(zp, Math.Min(_zoomStart.Value.X, _zoomEnd.X), plot.Top, Math.Abs(_zoomEnd.X - _zoomStart.Value.X), plot.Height);
                g.Clip = oldClip;

                if (LegendShown)
                {
                    float lx = area.Left + 70, ly = area.Bottom - 18;
                    for (int sub = 0; sub < SubsetsShown; sub++)
                    {
                        string label = Plain(PeString.SubsetLabels[sub]);
                        if (label.Length == 0) continue;
                        using (var pen = SubsetPen(sub)) g.DrawLine(pen, lx, ly + 7, lx + 16, ly + 7);
                        g.DrawString(label, font, text, lx + 20, ly);
                        lx += 30 + g.MeasureString(label, font).Width;
                    }
                }
            }
            _tableCells = PeAnnotation.Show || PeAnnotation.Table.Show
                ? DrawTables(g, Rectangle.Round(plot), PeAnnotation.Table, (t, r, c) => PeAnnotation.Table.Color.Get(t, r, c),
                    PeAnnotation.Table.Location == SGraphTALocation.TopCenter)
                : new List<(int, int, int, RectangleF)>();
        }

        /// <summary>Draws one subset as a line; many points are reduced to the low and high of each pixel column.</summary>
        private void DrawSubset(Graphics g, GraphScale s, int subset)
        {
            var run = new List<PointF>();
            int column = int.MinValue, lastPoint = -2;
            float low = 0, high = 0, last = 0;
            bool mark = PePlot.MarkDataPoints || PePlot.Method == SGraphPlottingMethod.PointsPlusLine;
            using (var pen = SubsetPen(subset))
            using (var brush = new SolidBrush(SubsetColor(subset)))
            {
                void Flush()
                {
                    if (column == int.MinValue) return;
                    if (high - low >= 1) { run.Add(new PointF(column, low)); run.Add(new PointF(column, high)); }
                    run.Add(new PointF(column, last));
                }
                void DrawRun()
                {
                    if (run.Count > 1) g.DrawLines(pen, run.ToArray());
                    else if (run.Count == 1) g.FillRectangle(brush, run[0].X - 1, run[0].Y - 1, 3, 3);
                    run.Clear();
                }
                foreach (var (point, x, y) in SubsetPoints(subset))
                {
                    float px = (float)s.PixelX(x), py = (float)s.PixelY(y);
                    if (px < -1e6f || px > 1e6f || py < -1e6f || py > 1e6f) continue;
                    if (point != lastPoint + 1 && PePlot.Option.NullDataGaps) { Flush(); column = int.MinValue; DrawRun(); }
                    lastPoint = point;
                    if (mark) g.FillEllipse(brush, px - 2, py - 2, 4, 4);
                    int col = (int)px;
                    if (col != column)
                    {
                        Flush();
                        column = col; low = high = last = py;
                    }
                    else { low = Math.Min(low, py); high = Math.Max(high, py); last = py; }
                }
                Flush();
                DrawRun();
            }
        }

        private void DrawLineAnnotations(Graphics g, GraphScale[] scales, Font font)
        {
            var s = scales[0];
            var line = PeAnnotation.Line;
            for (int i = 0; i < line.XAxis.Length(); i++)
            {
                var type = line.XAxisType[i];
                if (type == LineAnnotationType.Unused || type == LineAnnotationType.NoAnnotation) continue;
                float px = (float)s.PixelX(line.XAxis[i]);
                if (px < s.Plot.Left || px > s.Plot.Right) continue;
                using (var pen = new Pen(line.XAxisColor[i], type == LineAnnotationType.MediumSolid ? 2 : 1))
                    g.DrawLine(pen, px, s.Plot.Top, px, s.Plot.Bottom);
                string label = line.XAxisText[i];
                if (label.StartsWith("|") && label.Length >= 2) label = label.Substring(2);
                using (var b = new SolidBrush(line.XAxisColor[i])) g.DrawString(label, font, b, px + 2, s.Plot.Top + 2);
            }
            for (int i = 0; i < line.YAxis.Length(); i++)
            {
                var type = line.YAxisType[i];
                if (type == LineAnnotationType.Unused || type == LineAnnotationType.NoAnnotation) continue;
                float py = (float)scales[Math.Min(Math.Max(line.YAxisAxis[i], 0), scales.Length - 1)].PixelY(line.YAxis[i]);
                using (var pen = new Pen(line.YAxisColor[i])) g.DrawLine(pen, s.Plot.Left, py, s.Plot.Right, py);
            }
        }

        private void DrawGraphAnnotations(Graphics g, GraphScale s)
        {
            var ga = PeAnnotation.Graph;
            using (var font = ChartFont(PeFont.GraphAnnotationTextSize / 100f, false))
                for (int i = 0; i < ga.X.Length(); i++)
                {
                    var color = ga.Color[i];
                    if (color.A == 0 || ga.X[i] == -999) continue;
                    float px = (float)s.PixelX(ga.X[i]), py = (float)s.PixelY(ga.Y[i]);
                    using (var b = new SolidBrush(color))
                    {
                        if (ga.Type[i] != 0) g.FillRectangle(b, px - 2, py - 2, 5, 5);
                        string text = ga.Text[i];
                        if (text.Length > 0) g.DrawString(text.TrimStart('#'), font, b, px + 3, py - font.Height);
                    }
                }
        }

        private void DrawCursor(Graphics g, GraphScale s)
        {
            var cursor = PeUserInterface.Cursor;
            if (cursor.Mode == CursorMode.NoCursor) return;
            int points = Math.Max(PointsPerSubset, 1);
            int i = cursor.Subset * points + cursor.Point;
            if (i < 0 || i >= YStore.Count) return;
            float px = (float)s.PixelX(i < XStore.Count ? XStore[i] : cursor.Point), py = (float)s.PixelY(YStore[i]);
            g.DrawLine(Pens.DimGray, px, s.Plot.Top, px, s.Plot.Bottom);
            g.DrawLine(Pens.DimGray, s.Plot.Left, py, s.Plot.Right, py);
        }

        /// <summary>What lies under a pixel: a vertical line annotation, a graph annotation, a table cell or a data point.</summary>
        internal HotSpotData HitTest(Point p)
        {
            var s = Scale(ClientRectangle);
            var line = PeAnnotation.Line;
            for (int i = line.XAxis.Length() - 1; i >= 0; i--)
            {
                var type = line.XAxisType[i];
                if (type == LineAnnotationType.Unused || type == LineAnnotationType.NoAnnotation) continue;
                if (Math.Abs(s.PixelX(line.XAxis[i]) - p.X) <= 4 && p.Y >= s.Plot.Top && p.Y <= s.Plot.Bottom)
                    return new HotSpotData { Type = HotSpotType.LineAnnotation, Data1 = i };
            }
            var ga = PeAnnotation.Graph;
            for (int i = ga.X.Length() - 1; i >= 0; i--)
                if (ga.X[i] != -999 && Math.Abs(s.PixelX(ga.X[i]) - p.X) <= 5 && Math.Abs(s.PixelY(ga.Y[i]) - p.Y) <= 5)
                    return new HotSpotData { Type = HotSpotType.GraphAnnotation, Data1 = i };
            foreach (var cell in _tableCells)
                if (cell.box.Contains(p))
                    return new HotSpotData { Type = HotSpotType.TableAnnotation, Data0 = cell.table, Data1 = cell.row };
            var near = NearestPoint(s, p);
            if (near.subset >= 0 && near.distance <= 6)
                return new HotSpotData { Type = HotSpotType.DataPoint, Data0 = near.subset, Data1 = near.point };
            return new HotSpotData { Type = HotSpotType.None };
        }

        private (int subset, int point, double distance) NearestPoint(GraphScale s, Point p)
        {
            (int, int, double) best = (-1, -1, double.MaxValue);
            for (int sub = 0; sub < SubsetsShown; sub++)
            {
                var ys = AxisOf(sub) == 0 ? s : Scale(ClientRectangle, AxisOf(sub));
                foreach (var pt in SubsetPoints(sub))
                {
                    double dx = s.PixelX(pt.x) - p.X, dy = ys.PixelY(pt.y) - p.Y;
                    double d = Math.Sqrt(dx * dx + dy * dy);
                    if (d < best.Item3) best = (sub, pt.point, d);
                }
            }
            return best;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            PeUserInterface.Cursor.LastMouseMove = e.Location;
            if (_zoomStart.HasValue) { _zoomEnd = e.Location; Invalidate(); }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// A left press raises the hot-spot event of a line annotation, graph annotation or table cell under the mouse
        /// (where the hot spot is switched on); else it moves the data cursor to the nearest point, or starts a zoom box.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            PeUserInterface.Cursor.LastMouseMove = e.Location;
            if (e.Button == MouseButtons.Left)
            {
                var hot = HitTest(e.Location);
                if (hot.Type == HotSpotType.LineAnnotation && PeVertLineAnnotHotSpot != null)
                    PeVertLineAnnotHotSpot(this, new GraphAnnotHotSpotEventArgs(hot.Data1));
                else if (hot.Type == HotSpotType.GraphAnnotation && PeGraphAnnotHotSpot != null)
                    PeGraphAnnotHotSpot(this, new GraphAnnotHotSpotEventArgs(hot.Data1));
                else if (hot.Type == HotSpotType.TableAnnotation)
                {
                    var cell = _tableCells.First(c => c.box.Contains(e.Location));
                    if (PeAnnotation.Table.HotSpot.Get(cell.table, cell.row, cell.col))
                        PeTableAnnotation?.Invoke(this, new TableAnnotationEventArgs(cell.table));
                }
                else
                {
                    var s = Scale(ClientRectangle);
                    if (PeUserInterface.Cursor.Mode != CursorMode.NoCursor)
                    {
                        var near = NearestPoint(s, e.Location);
                        if (near.subset >= 0)
                        {
                            PeUserInterface.Cursor.Subset = near.subset;
                            PeUserInterface.Cursor.Point = near.point;
                            Invalidate();
                            PeCursorMoved?.Invoke(this, EventArgs.Empty);
                        }
                    }
                    else if (PeUserInterface.Allow.Zooming != AllowZooming.None && s.Plot.Contains(e.Location))
                        _zoomStart = _zoomEnd = e.Location;
                }
            }
            base.OnMouseDown(e);
        }

        /// <summary>Ends a zoom box: a box wider than a few pixels zooms to its X range (and Y range when allowed).</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && _zoomStart.HasValue)
            {
                var start = _zoomStart.Value;
                _zoomStart = null;
                if (Math.Abs(e.X - start.X) > 5)
                {
                    var s = Scale(ClientRectangle);
                    var z = PeGrid.Zoom;
                    z.MinX = s.ValueX(Math.Min(start.X, e.X));
                    z.MaxX = s.ValueX(Math.Max(start.X, e.X));
                    z.MinY = Math.Min(s.ValueY(start.Y), s.ValueY(e.Y));
                    z.MaxY = Math.Max(s.ValueY(start.Y), s.ValueY(e.Y));
                    z.Mode = true;
                }
                Invalidate();
            }
            base.OnMouseUp(e);
        }

        protected override void AddMenuItems(ContextMenuStrip menu)
        {
            if (PeGrid.Zoom.Mode)
                menu.Items.Add("Undo Zoom", null, (s, a) => { PeGrid.Zoom.Mode = false; Invalidate(); });
        }

        protected override void OnCustomizeChosen() { PeCustomizeDlg?.Invoke(this, EventArgs.Empty); }

        protected override void OnCustomMenuChosen(int index) { PeCustomMenu?.Invoke(this, new CustomMenuEventArgs(index)); }
    }

    /// <summary>The pie chart: one slice per point of subset 0 (its values in PeData.X), labelled by PointLabels.</summary>
    public class Pepco : PeChart
    {
        public Pepco()
        {
            PeFunction = new FunctionItems(this);
        }

        public FontItems PeFonts { get; } = new FontItems();
        public PieTableAnnotationItems PeTableAnnotations { get; } = new PieTableAnnotationItems();
        public FunctionItems PeFunction { get; }

        internal override void Draw(Graphics g, Rectangle area)
        {
            using (var desk = new SolidBrush(PeColor.GraphBackground)) g.FillRectangle(desk, area);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int top = DrawTitles(g, area, new[] { PeString.MainTitle, PeString.SubTitle });
            int n = Math.Max(PointsPerSubset, 0);
            var values = Enumerable.Range(0, n).Select(i => i < XStore.Count ? Math.Max(XStore[i], 0) : 0).ToArray();
            double sum = values.Sum();
            using (var font = ChartFont(PeFonts.SizeLegendCntl * 0.8f, PeFonts.Label.Bold))
            using (var text = new SolidBrush(PeColor.Text))
            {
                var labels = Enumerable.Range(0, n).Select(i => Plain(PeString.PointLabels[i]) + (PePlot.DataLabelType == DataLabelType.YAxisValue ? " (" + values[i].ToString("0.#", CultureInfo.CurrentCulture) + ")" : "")).ToArray();
                int legendWidth = n > 0 ? (int)labels.Max(l => g.MeasureString(l, font).Width) + 24 : 0;
                int d = Math.Min(area.Width - legendWidth - 20, area.Height - top - 20);
                if (d > 10 && sum > 0)
                {
                    var pie = new Rectangle(area.Left + 10, area.Top + top + (area.Height - top - d) / 2, d, d);
                    float angle = -90;
                    for (int i = 0; i < n; i++)
                    {
                        float sweep = (float)(values[i] / sum * 360);
                        using (var b = new SolidBrush(SubsetColor(i))) g.FillPie(b, pie, angle, sweep);
                        g.DrawPie(Pens.White, pie, angle, sweep);
                        angle += sweep;
                    }
                    for (int i = 0; i < n; i++)
                    {
                        float y = pie.Top + i * (font.Height + 4);
                        using (var b = new SolidBrush(SubsetColor(i))) g.FillRectangle(b, pie.Right + 10, y + 2, 10, 10);
                        g.DrawString(labels[i], font, text, pie.Right + 24, y);
                    }
                }
            }
            DrawTables(g, area, PeTableAnnotations, (t, r, c) => PeTableAnnotations.ForeColor, false);
        }
    }

    /// <summary>Property ids of the Api's PEnset.</summary>
    public enum PeProperty
    {
        /// <summary>
        /// This stub's enum holds only the one property id the program passes, while the library's
        /// enum holds many more.
        /// </summary>
        MenuAboutCaptionA = 3500
    }

    /// <summary>The chart library's flat API: data cells addressed by the chart's handle (PeSpecial.HObject) and a property id.</summary>
    public static class Api
    {
        private static PeChart Chart(IntPtr hObject)
        {
            return PeChart.FromHandle(hObject) ?? throw new ArgumentException("No chart has this handle.", nameof(hObject));
        }

        private static void Write(IntPtr hObject, int property, bool replace, int start, int count, Func<int, double> value, double nullValue)
        {
            var chart = Chart(hObject);
            var store = chart.Store(property) ?? throw new ArgumentException("Unknown data property " + property, nameof(property));
            if (replace) store.Clear();
            while (store.Count < start + count) store.Add(nullValue);
            for (int i = 0; i < count; i++) store[start + i] = value(i);
            chart.Invalidate();
        }

        /// <summary>Sets a data array from its first cell: count values.</summary>
        public static int PEvsetW(IntPtr hObject, int property, float[] data, int count)
        {
            Write(hObject, property, true, 0, Math.Min(count, data.Length), i => data[i], double.NaN);
            return 1;
        }

        public static int PEvsetW(IntPtr hObject, int property, double[] data, int count)
        {
            Write(hObject, property, true, 0, Math.Min(count, data.Length), i => data[i], double.NaN);
            return 1;
        }

        /// <summary>Sets count cells from start: the given values, the rest of the block the null value.</summary>
        public static int PEvsetEx(IntPtr hObject, int property, int start, int count, double[] data, ref double nullValue)
        {
            double n = nullValue;
            Write(hObject, property, false, start, count, i => i < data.Length ? data[i] : n, n);
            return 1;
        }

        public static int PEvsetEx(IntPtr hObject, int property, int start, int count, float[] data, ref float nullValue)
        {
            float n = nullValue;
            Write(hObject, property, false, start, count, i => i < data.Length ? data[i] : n, n);
            return 1;
        }

        /// <summary>Reads one cell of a data array (0 beyond its end).</summary>
        public static int PEvgetcellW(IntPtr hObject, int property, int index, ref double value)
        {
            var store = Chart(hObject).Store(property);
            value = store != null && index >= 0 && index < store.Count ? store[index] : 0d;
            return 1;
        }

        public static int PEvgetcellW(IntPtr hObject, int property, int index, ref float value)
        {
            double v = 0;
            PEvgetcellW(hObject, property, index, ref v);
            value = (float)v;
            return 1;
        }

        /// <summary>Sets an integer property. The only one the program sets hides the About caption of the menu,
        /// which this stand-in's menu never shows; the handle is still checked.</summary>
        public static int PEnset(IntPtr hObject, PeProperty property, int value)
        {
            // The property and value are ignored here, and only the handle lookup can fail; the
            // library's PEnset applies the value to the chart property.
            Chart(hObject);
            return 1;
        }
    }
}
