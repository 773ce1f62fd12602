// Stand-in for the ProEssentials chart library: the enums that the program names (values are this stand-in's own).
namespace Gigasoft.ProEssentials.Enums
{
    public enum AllowZooming { None, Horizontal, HorzAndVert }
    public enum AnnotationHotSpot { EditAndDelete, Marker, Medium, ModifyAny, Small }
    public enum AnnotationInFront { JustBeforeSurfaces, OnXYGridBackground }
    public enum AnnotationZoomWindow { InZoomWindow, Magnetic, MoveStartEndVisibleZoomWindow, StaticWindow, TrackHighLow }
    public enum AutoExplode { AllSubsets }
    public enum BevelStyle { FrameLo, MediumSmooth, Raised }
    public enum Composite2D3D { Foreground, Highest, PlotBoth }
    public enum CursorMode { NoCursor, Crosshair, DataCross }
    public enum CursorPromptLocation { Text, Top, UpperRight }
    public enum CursorPromptStyle { XYValues }
    public enum CustomMenuLocation { Bottom, Top }
    public enum CustomMenuState { Unchecked, Checked }
    public enum DataLabelType { YAxisValue }
    public enum DataPrecision { OneDecimal, ThreeDecimals }
    public enum DataShadows { Shadows, ThreeDimensional }
    public enum ExportDestDef { CLIPBOARD_BITMAP, CLIPBOARD_ENHANCED, Clipboard, Email, FILE, File, Printer, ToClipboard, ToComponent, ToFile, ToFileNoPrompt, UsingDialog }
    public enum ExportSizeDef { Default, ExportInCentimeter, ExportInInch, ExportInPixel, ExportInPoint, FourInchPerSide, INCH, MM, Millimeters, NoSizeOrPixel, PIXEL, Pixels, PrinterDpi, PrinterPage, RATIO, ScreenDpi, SmallGraph, TwoInchPerSide }
    public enum ExportTypeDef { BMP, Bitmap, Bmp, BmpFile, Clipboard, EMF, Emf, EmfFile, EnhancedMetafile, ExportBmp, ExportEmf, ExportGif, ExportJpg, ExportPng, ExportUltraGraph, JPEGDATAURI, JPG, Jpeg, JpegColor, JpegFile, MetaFile, Metafile, PNG, Png, PngFile, TIFF, TextFile, Tiff, WmfFile }
    public enum Filter2D { BackToFront, HelpClip, Smooth }
    public enum FontSize { Large, Medium }
    public enum GraphAnnotationType { TextPoint, VerticalTall, XarrowUp }
    public enum GridLineControl { Both, None, XAxis, YAxis }
    public enum GridStyle { Dot }
    public enum GroupingPercent { Five, ShowFivePercent }
    public enum LegendAnnotationType { Custom, Text }
    public enum LegendStyle { OneLine }
    public enum LineAnnotationType { ThinSolid, MediumThinSolid, MediumSolid, GridTick, NoAnnotation, Unused }
    public enum LineType { ThinSolid, ThickSolid, ShortDash, LongDash, MultipleDash, MultipleDash1, Black, Black1, Black2, Black3, Black4, Black5, Black6, BlackLongDash, BlackShortDash, BlackMultipleDash, BlackMultipleDash7 }
    public enum ManualScaleControl { None, Max, MinAndMax, MinMax }
    public enum MenuControl { Show, Hide }
    public enum MonthLabelType { Numeric, Verbose }
    public enum MouseWheelFunction { Zoom, Zooms, HorizontalZoom, HorizontalVerticalZoom, ZoomHorzAndScroll }
    public enum MultiAxisStyle { SeparateAxes }
    public enum PlotGradientStyle { Horizontal, RadialBottomRight, RadialCentered, SilverSpiral }
    public enum PointType { Dot }
    public enum QuickStyle { LightInset, LightNoBorder, LightShadow, NoQuickStyles, QuickNoStyle }
    public enum RenderEngine { Direct2DLegacy, Direct3D, GdiPlusHQ }
    public enum SGraphPlottingMethod { Line, PointsPlusLine, Spline }
    public enum SGraphTAAxisLocation { BestFit, UseSubsetAxesIf }
    public enum SGraphTALocation { TopCenter, TopLeft }
    public enum ShowAxis { All, Empty }
    public enum ShowTickMarks { InsideAxis, On, Outside, TicksOutside }
    public enum SplineBevelStyle { FrameLo, MediumSmooth }
    public enum TABorder { BevelIn, DoubleLine, DropShadow, Flat, Limited, NoBorder, SingleLine }
    public enum TALocation { ULHoriz }
    public enum TAMoveable { MouseDrag_and_Borderless }
    public enum TextShadows { None, NoShadows, Shadows, BoldText }
    public enum YearMonthDayPrompt { MonthYear, ShowOnHierarchyChange }
    public enum YearMonthDayStyle { Low, MartialPrecedence }
    public enum ZoomStyle { FilledRect, Solid, Transparent, YOnly }
    public enum HotSpotType { None, DataPoint, GraphAnnotation, LineAnnotation, TableAnnotation, CustomGridNumber }
    public enum DefOrientation { Portrait, Landscape }
}
