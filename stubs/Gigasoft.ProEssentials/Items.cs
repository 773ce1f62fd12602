// Stand-in for the ProEssentials chart library: the property groups of the charts (PeData, PePlot, PeAnnotation...).
// They keep what the program sets; the chart draws from them and the program reads them back.
using System.Drawing;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.Grids;

namespace Gigasoft.ProEssentials
{
    public class DataItems
    {
        private readonly PeChart _chart;
        internal DataItems(PeChart chart)
        {
            _chart = chart;
            X = new PeDataArray(chart, chart.XStore);
            // X and Xii are the same PeDataArray object here, so data written through either one
            // reads back through both. In ProEssentials they are two separate stores, and
            // UsingXDataii selects which one the chart plots.
            Xii = X;
            Y = new PeDataArray(chart, chart.YStore);
        }
        public int Subsets { get { return _chart.SubsetCount; } set { _chart.SubsetCount = value; _chart.Invalidate(); } }
        public int Points { get { return _chart.PointsPerSubset; } set { _chart.PointsPerSubset = value; _chart.Invalidate(); } }
        public PeDataArray X { get; }
        /// <summary>The double-precision X data; this stand-in keeps all X data in double precision.</summary>
        public PeDataArray Xii { get; }
        public PeDataArray Y { get; }
        public bool AutoScaleData { get; set; } = true;
        public bool DateTimeMode { get; set; }
        public Filter2D Filter2D { get; set; }
        public double NullDataValue { get; set; } = double.NaN;
        public double NullDataValueX { get; set; } = double.NaN;
        public DataPrecision Precision { get; set; }
        public int SpeedBoost { get; set; }
        public bool UsingXDataii { get; set; }
    }

    public class PlotAllowItems
    {
        public bool PointsPlusLine { get; set; }
        public bool PointsPlusSpline { get; set; }
        public bool Ribbon { get; set; }
    }

    public class PlotOptionItems
    {
        public BevelStyle AreaBevelStyle { get; set; }
        public int AreaBorder { get; set; }
        public PlotGradientStyle AreaGradientStyle { get; set; }
        public bool BarGlassEffect { get; set; }
        public int GradientBars { get; set; }
        public bool LineShadows { get; set; }
        public int LineSymbolThickness { get; set; } = 1;
        public bool NullDataGaps { get; set; }
        public PlotGradientStyle PointGradientStyle { get; set; }
        public SplineBevelStyle SplineBevelStyle { get; set; }
        public PlotGradientStyle SplineGradientStyle { get; set; }
    }

    public class ZoomWindowItems
    {
        public bool Show { get; set; }
        public bool ShowAnnotations { get; set; }
    }

    public class PlotItems
    {
        internal PlotItems(PeArray<Color> subsetColors) { SubsetColors = subsetColors; }
        public PlotAllowItems Allow { get; } = new PlotAllowItems();
        public DataLabelType DataLabelType { get; set; }
        public DataShadows DataShadows { get; set; }
        public GroupingPercent GroupingPercent { get; set; }
        public bool MarkDataPoints { get; set; }
        public SGraphPlottingMethod Method { get; set; }
        public PlotOptionItems Option { get; } = new PlotOptionItems();
        public PeArray<Color> SubsetColors { get; }
        public PeArray<LineType> SubsetLineTypes { get; } = new PeArray<LineType>();
        public PeArray<PointType> SubsetPointTypes { get; } = new PeArray<PointType>();
        public ZoomWindowItems ZoomWindow { get; } = new ZoomWindowItems();
    }

    public class ColorItems
    {
        internal ColorItems(PeArray<Color> subsetColors) { SubsetColors = subsetColors; }
        public bool BitmapGradientMode { get; set; }
        public Color Desk { get; set; } = Color.WhiteSmoke;
        public Color GraphBackground { get; set; } = Color.White;
        public Color GraphForeground { get; set; } = Color.Black;
        public Color GridLineColor { get; set; } = Color.LightGray;
        public Color PointBorderColor { get; set; }
        public QuickStyle QuickStyle { get; set; } = QuickStyle.LightInset;
        public Color Shadow { get; set; }
        public PeArray<Color> SubsetColors { get; }
        public Color Text { get; set; } = Color.Black;
        public Color XAxis { get; set; } = Color.Black;
        public Color YAxis { get; set; } = Color.Black;
    }

    public class ConfigureItems
    {
        public bool AntiAliasGraphics { get; set; }
        public bool AntiAliasText { get; set; }
        public TABorder BorderTypes { get; set; }
        public bool CacheBmp { get; set; }
        public Composite2D3D Composite2D3D { get; set; }
        public int Decimal { get; set; }
        public int ImageAdjustLeft { get; set; }
        public int ImageAdjustRight { get; set; }
        public int ImageAdjustTop { get; set; }
        public bool PrepareImages { get; set; }
        public RenderEngine RenderEngine { get; set; }
        public TextShadows TextShadows { get; set; }
    }

    public class TitleFontItems
    {
        public bool Bold { get; set; }
        public string Font { get; set; } = "Arial";
        public bool Italic { get; set; }
        public bool Underline { get; set; }
    }

    /// <summary>Fonts of the pie chart.</summary>
    public class FontItems
    {
        public bool Fixed { get; set; }
        public FontSize FontSize { get; set; } = FontSize.Medium;
        public TitleFontItems Label { get; } = new TitleFontItems();
        public TitleFontItems MainTitle { get; } = new TitleFontItems();
        public TitleFontItems SubTitle { get; } = new TitleFontItems();
        public float SizeLegendCntl { get; set; } = 1f;
    }

    /// <summary>Fonts of the scientific graph.</summary>
    public class BaseGraphFontItems : FontItems
    {
        public int GraphAnnotationTextSize { get; set; } = 100;
        public float SizeGlobalCntl { get; set; } = 1f;
        public float SizeMultiSubTitleCntl { get; set; } = 1f;
        public float SizeTitleCntl { get; set; } = 1f;
    }

    public class LegendItems
    {
        public bool Show { get; set; } = true;
        public bool SimpleLine { get; set; }
        public bool SimplePoint { get; set; }
        public LegendStyle Style { get; set; }
    }

    public class StringItems
    {
        public string MainTitle { get; set; } = "";
        public string SubTitle { get; set; } = "";
        public PeArray<string> MultiSubTitles { get; } = new PeArray<string>(i => "");
        public PeArray<string> PointLabels { get; } = new PeArray<string>(i => "");
        public PeArray<string> SubsetLabels { get; } = new PeArray<string>(i => "");
        public string XAxisLabel { get; set; } = "";
        /// <summary>The title of the working Y axis (PeGrid.WorkingAxis); each axis keeps its own.</summary>
        public string YAxisLabel { get { return YAxisLabels[Axis()]; } set { YAxisLabels[Axis()] = value; } }
        internal readonly PeArray<string> YAxisLabels = new PeArray<string>(i => "");
        internal System.Func<int> Axis = () => 0;
    }

    public class SpecialItems
    {
        internal SpecialItems(System.IntPtr hObject) { HObject = hObject; }
        public bool AutoImageReset { get; set; }
        public int DpiX { get; set; } = 96;
        public int DpiY { get; set; } = 96;
        /// <summary>The handle by which the Api functions find this chart.</summary>
        public System.IntPtr HObject { get; }
    }

    public class GraphAnnotationItems
    {
        public PeArray<bool> Bold { get; } = new PeArray<bool>();
        public PeArray<Color> Color { get; } = new PeArray<Color>(i => System.Drawing.Color.Black);
        public PeArray<string> Font { get; } = new PeArray<string>(i => "Arial");
        public PeArray<int> GradientStyle { get; } = new PeArray<int>();
        public PeArray<AnnotationInFront> InFront { get; } = new PeArray<AnnotationInFront>();
        public bool Moveable { get; set; }
        public PeArray<bool> Shadow { get; } = new PeArray<bool>();
        public bool Show { get; set; } = true;
        public PeArray<int> TextLocation { get; } = new PeArray<int>();
        public PeArray<string> Text { get; } = new PeArray<string>(i => "");
        public PeArray<int> Type { get; } = new PeArray<int>();
        public PeArray<double> X { get; } = new PeArray<double>();
        public PeArray<double> Y { get; } = new PeArray<double>();
    }

    public class LineAnnotationItems
    {
        public string BottomMargin { get; set; } = "";
        public string TopMargin { get; set; } = "";
        public int TextSize { get; set; } = 100;
        public PeArray<double> XAxis { get; } = new PeArray<double>();
        public PeArray<Color> XAxisColor { get; } = new PeArray<Color>(i => Color.Black);
        public PeArray<string> XAxisText { get; } = new PeArray<string>(i => "");
        public PeArray<LineAnnotationType> XAxisType { get; } = new PeArray<LineAnnotationType>();
        public PeArray<AnnotationZoomWindow> XAxisZoomWindow { get; } = new PeArray<AnnotationZoomWindow>();
        public PeArray<double> YAxis { get; } = new PeArray<double>();
        public PeArray<int> YAxisAxis { get; } = new PeArray<int>();
        public PeArray<Color> YAxisColor { get; } = new PeArray<Color>(i => Color.Black);
        public PeArray<LineAnnotationType> YAxisType { get; } = new PeArray<LineAnnotationType>();
    }

    /// <summary>Table annotations: Working selects the table that Rows, Columns and the cells address.</summary>
    public abstract class TableItemsBase
    {
        private readonly System.Collections.Generic.Dictionary<int, int[]> _tables = new System.Collections.Generic.Dictionary<int, int[]>();
        protected TableItemsBase() { Text = new PeArray2<string>(() => Working, ""); }
        private int[] Table
        {
            get
            {
                // The first read or write of any per-table value for a Working index creates a
                // zeroed entry for that index (0 rows, 0 columns, X and Y 0). So even a plain read
                // of Rows adds the index to Tables. Shape throws KeyNotFoundException only for an
                // index that was never touched this way.
                if (!_tables.TryGetValue(Working, out var t)) _tables[Working] = t = new int[4];
                return t;
            }
        }
        public int Working { get; set; }
        public int Rows { get { return Table[0]; } set { Table[0] = value; } }
        public int Columns { get { return Table[1]; } set { Table[1] = value; } }
        public int X { get { return Table[2]; } set { Table[2] = value; } }
        public int Y { get { return Table[3]; } set { Table[3] = value; } }
        /// <summary>
        /// Unlike Rows, Columns, X, Y and the Text cells, these settings are single values shared
        /// by every table in this stub. ProEssentials applies them to the working table.
        /// </summary>
        public Color BackColor { get; set; }
        public TABorder Border { get; set; }
        public bool HeaderColumn { get; set; }
        public int HeaderRows { get; set; }
        public bool Show { get; set; }
        public int TextSize { get; set; } = 100;
        public PeArray2<string> Text { get; }

        internal System.Collections.Generic.IEnumerable<int> Tables { get { return _tables.Keys; } }
        internal int[] Shape(int table) { return _tables[table]; }
    }

    /// <summary>Table annotations of the scientific graph.</summary>
    public class TableAnnotationItems : TableItemsBase
    {
        public TableAnnotationItems()
        {
            Color = new PeArray2<Color>(() => Working, System.Drawing.Color.Black);
            HotSpot = new PeArray2<bool>(() => Working);
            Type = new PeArray2<LegendAnnotationType>(() => Working);
        }
        public SGraphTAAxisLocation AxisLocation { get; set; }
        public PeArray2<Color> Color { get; }
        public PeArray2<bool> HotSpot { get; }
        public SGraphTALocation Location { get; set; }
        public PeArray2<LegendAnnotationType> Type { get; }
    }

    /// <summary>Table annotations of the pie chart.</summary>
    public class PieTableAnnotationItems : TableItemsBase
    {
        public BevelStyle BevelStyle { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public TALocation Location { get; set; }
        public TAMoveable Moveable { get; set; }
    }

    public class AnnotationItems
    {
        public GraphAnnotationItems Graph { get; } = new GraphAnnotationItems();
        public bool InFront { get; set; }
        public LineAnnotationItems Line { get; } = new LineAnnotationItems();
        public bool Show { get; set; }
        public TableAnnotationItems Table { get; } = new TableAnnotationItems();
    }

    public class AllowUIItems
    {
        public bool Customization { get; set; } = true;
        public bool FocalRect { get; set; }
        public ZoomStyle ZoomStyle { get; set; }
        public AllowZooming Zooming { get; set; }
    }

    /// <summary>The data cursor of the scientific graph.</summary>
    public class BaseGraphCursorUIItems
    {
        public Point LastMouseMove { get; internal set; }
        public CursorMode Mode { get; set; }
        public bool MouseCursorControl { get; set; }
        public int Point { get; set; }
        public CursorPromptLocation PromptLocation { get; set; }
        public CursorPromptStyle PromptStyle { get; set; }
        public bool PromptTracking { get; set; }
        public int Subset { get; set; }
    }

    public class DialogUIItems
    {
        public bool AllowSvgExport { get; set; }
        public bool Axis { get; set; } = true;
        public DefOrientation DefOrientation { get; set; }
        public ExportDestDef ExportDestDef { get; set; } = ExportDestDef.File;
        public string ExportFileDef { get; set; } = "";
        public int ExportImageDpi { get; set; } = 96;
        public bool ExportImageLargeFont { get; set; }
        public ExportSizeDef ExportSizeDef { get; set; } = ExportSizeDef.NoSizeOrPixel;
        public ExportTypeDef ExportTypeDef { get; set; } = ExportTypeDef.Png;
        public string ExportUnitXDef { get; set; } = "";
        public string ExportUnitYDef { get; set; } = "";
        public bool Modal { get; set; }
        public bool Page1 { get; set; } = true;
        public bool Page2 { get; set; } = true;
        public bool PlotCustomization { get; set; } = true;
        public bool Subsets { get; set; } = true;
    }

    public class BaseGraphHotSpotUIItems
    {
        public bool Data { get; set; }
        public AnnotationHotSpot GraphAnnotation { get; set; }
        public AnnotationHotSpot XAxisLineAnnotation { get; set; }
    }

    /// <summary>The chart's right-click menu: built-in entries shown or hidden, and the program's custom entries.</summary>
    public class MenuUIItems
    {
        public MenuControl BitmapGradient { get; set; }
        public MenuControl BorderType { get; set; }
        public PeArray<CustomMenuLocation> CustomMenuLocation { get; } = new PeArray<CustomMenuLocation>();
        public PeArray2<CustomMenuState> CustomMenuState { get; } = new PeArray2<CustomMenuState>();
        public PeArray<string> CustomMenuText { get; } = new PeArray<string>(i => "");
        public MenuControl CustomizeDialog { get; set; }
        public MenuControl DataPrecision { get; set; }
        public MenuControl DataShadow { get; set; }
        public MenuControl ExportDialog { get; set; }
        public MenuControl FixedFont { get; set; }
        public MenuControl FontSize { get; set; }
        public MenuControl GradientStyle { get; set; }
        public MenuControl GridBands { get; set; }
        public MenuControl GridBold { get; set; }
        public MenuControl GridInFront { get; set; }
        public MenuControl GridLine { get; set; }
        public MenuControl GroupPercent { get; set; }
        public MenuControl Help { get; set; }
        public MenuControl LegendLocation { get; set; }
        public MenuControl MarkDataPoints { get; set; }
        public MenuControl Maximize { get; set; }
        public MenuControl PercentOrValue { get; set; }
        public MenuControl PlotMethod { get; set; }
        public MenuControl QuickStyle { get; set; }
        public bool Separator { get; set; }
        public MenuControl ShowLegend { get; set; }
        public MenuControl ShowTableAnnotations { get; set; }
        public MenuControl ViewingStyle { get; set; }
    }

    public class ScrollbarUIItems
    {
        public bool DisableThumbTracking { get; set; }
        public bool MouseDraggingX { get; set; }
        public bool MouseDraggingY { get; set; }
        public MouseWheelFunction MouseWheelFunction { get; set; }
        public int MouseWheelZoomSmoothness { get; set; }
        public int PinchZoomSmoothness { get; set; }
        public bool ScrollingHorzZoom { get; set; }
        public bool ScrollingScaleControl { get; set; }
    }

    public class UserInterfaceItems
    {
        public AllowUIItems Allow { get; } = new AllowUIItems();
        public AutoExplode AutoExplode { get; set; }
        public BaseGraphCursorUIItems Cursor { get; } = new BaseGraphCursorUIItems();
        public DialogUIItems Dialog { get; } = new DialogUIItems();
        public BaseGraphHotSpotUIItems HotSpot { get; } = new BaseGraphHotSpotUIItems();
        public MenuUIItems Menu { get; } = new MenuUIItems();
        public ScrollbarUIItems Scrollbar { get; } = new ScrollbarUIItems();
    }
}

namespace Gigasoft.ProEssentials
{
    /// <summary>Axis scaling: the manual range counts where ManualScaleControlX/Y asks for it; the Y settings are
    /// those of the working axis (PeGrid.WorkingAxis), each axis keeps its own.</summary>
    public class ConfigureGridItems
    {
        internal ConfigureGridItems(System.Func<int> axis) { Axis = axis; }
        internal readonly System.Func<int> Axis;
        internal readonly PeArray<double> MinY = new PeArray<double>(), MaxY = new PeArray<double>();
        internal readonly PeArray<ManualScaleControl> ControlY = new PeArray<ManualScaleControl>();
        public double AutoMinMaxPadding { get; set; }
        public double ManualMaxX { get; set; }
        public double ManualMaxY { get { return MaxY[Axis()]; } set { MaxY[Axis()] = value; } }
        public double ManualMinX { get; set; }
        public double ManualMinY { get { return MinY[Axis()]; } set { MinY[Axis()] = value; } }
        public ManualScaleControl ManualScaleControlX { get; set; }
        public ManualScaleControl ManualScaleControlY { get { return ControlY[Axis()]; } set { ControlY[Axis()] = value; } }
    }
}

namespace Gigasoft.ProEssentials.Grids
{
    public class GridOptionItems
    {
        public bool CustomGridNumbersX { get; set; }
        public MonthLabelType MonthLabelType { get; set; }
        public MultiAxisStyle MultiAxisStyle { get; set; }
        public ShowTickMarks ShowTickMarkX { get; set; }
        public ShowTickMarks ShowTickMarkY { get; set; }
        public ShowAxis ShowXAxis { get; set; } = ShowAxis.All;
        public YearMonthDayPrompt YearMonthDayPrompt { get; set; }
        public YearMonthDayStyle YearMonthDayStyle { get; set; }
    }

    /// <summary>The zoomed range; Mode is true while the graph is zoomed.</summary>
    public class GridZoomItems
    {
        public double MaxX { get; set; }
        public double MaxY { get; set; }
        public double MinX { get; set; }
        public double MinY { get; set; }
        public bool Mode { get; set; }
    }

    public class GridItems
    {
        public GridItems() { Configure = new ConfigureGridItems(() => WorkingAxis); }
        public ConfigureGridItems Configure { get; }
        public GridLineControl LineControl { get; set; }
        public PeArray<int> MultiAxesSubsets { get; } = new PeArray<int>();
        public GridOptionItems Option { get; } = new GridOptionItems();
        public PeArray<int> OverlapMultiAxes { get; } = new PeArray<int>();
        public GridStyle Style { get; set; }
        public int WorkingAxis { get; set; }
        public GridZoomItems Zoom { get; } = new GridZoomItems();
    }
}
