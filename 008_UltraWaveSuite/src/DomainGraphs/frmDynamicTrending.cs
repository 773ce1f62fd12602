#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Resources;
using System.Media;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using NAudio;
using NAudio.FileFormats;
using NAudio.FileFormats.Wav;
using NAudio.FileFormats.Mp3;
using ZedGraph;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Login;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.SystemConfig;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

#endregion

namespace UltraWave_Suite.DomainGraphs
{
    /// <summary>
    /// This class is use to display both time domain and frequency domain graph.
    /// It can also display FFT from points select from time domain graph.
    /// </summary>
    public partial class frmDynamicTrending : Form
    {
        #region ResourceManager

        private ResourceManager _ResManager =
            new System.Resources.ResourceManager("UltraWave_Suite.DomainGraphs.DomainStrings",
            System.Reflection.Assembly.GetExecutingAssembly());

        #endregion

        #region Constructor to Display Time Domain Graph or FFT graph
        
        /// <summary>
        /// Initializes a new instance the Time Domain Form for displaying Time Domain or FFT chart.
        /// </summary>
        /// <param name="GraphMode">The type of graph to display: FrequencyDomain or TimeDomain.</param>
        /// <param name="CurrentWaveFile">The WaveFile object containing information of the stored signal.</param>
        /// <param name="DisplayMode">The way to display the GraphObject(either TextMode or GraphMode).</param>
        public frmDynamicTrending(DynamicMode GraphMode, WaveFile CurrentWaveFile,
                                  DisplayMode DisplayMode, SpecialFFTFunction specialFFTFunction)
        {
            _CurrentMode = GraphMode;
            _SpecialFFTFunction = specialFFTFunction;

            _WaveFile = CurrentWaveFile;

            _DisplayMode = DisplayMode;
            // True means the FFT covers the whole signal; the other constructor sets it false for
            // a selection.
            fullfft = true;

            InitializeComponent();

            // The cursor value strips start hidden.
            tsTimeDomain.Visible = false;
            toolStrip1.Visible = false;
            toolStrip2.Visible = false;

            SysConfigBusinessLogic LogicUnit = new SysConfigBusinessLogic();
            string Result = LogicUnit.RetrieveDefaultSetting
                (SysConfigBusinessLogic.DefaultSettings.TDNumberOfPoints);
            // An empty setting keeps the default of 10000 points. A value that is not a number
            // makes Convert.ToInt32 throw out of the constructor.
            if (Result != string.Empty)
            {
                _tdpoints = Convert.ToInt32(Result);
            }

            // This is hooked after InitializeComponent because zedGraphControl is created there.
            zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(MyContextMenuBuilder);
        }

        /// <summary>
        /// Initializes a new instance the time domain form for display the FFT base on the
        /// point selected in time domain graph.
        /// </summary>
        /// <param name="CurrentWaveFile">The WaveFile object containing information of the stored signal.</param>
        /// <param name="DisplayMode">The way to display the GraphObject(either TextMode or GraphMode).</param>
        public frmDynamicTrending(WaveFile CurrentWaveFile, DisplayMode DisplayMode,
                                    PointPairList Points, SpecialFFTFunction specialFFTFunction)
        {
            // This constructor always shows a frequency-domain graph built from points selected in
            // a time-domain graph.
            _CurrentMode = DynamicMode.FrequencyDomain;
            _SpecialFFTFunction = specialFFTFunction;

            _WaveFile = CurrentWaveFile;

            _DisplayMode = DisplayMode;
            // This stores the caller's list reference, not a copy.
            fftselected = Points;
            fullfft = false;
            InitializeComponent();

            tsTimeDomain.Visible = false;
            toolStrip1.Visible = false;
            toolStrip2.Visible = false;

            SysConfigBusinessLogic LogicUnit = new SysConfigBusinessLogic();

            string Result = LogicUnit.RetrieveDefaultSetting
                (SysConfigBusinessLogic.DefaultSettings.TDNumberOfPoints);
            if (Result != string.Empty)
            {
                _tdpoints = Convert.ToInt32(Result);
            }

            zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(MyContextMenuBuilder);
        }
        #endregion

        #region Private/Public Varaibles

        private DynamicMode _CurrentMode;                            // Current GraphType
        private SpecialFFTFunction _SpecialFFTFunction;              // Special FFT Function tag
        private DisplayMode _DisplayMode = DisplayMode.Graph;        // Current DisplayMode       
        private DragObject _dragObject = DragObject.None;            // Object currently being dragged
        private PointPairList list = new PointPairList();            // List to store time domain data
        private PointPairList originallist = new PointPairList();    // List to store time original domain data
        private PointPairList fftselected = new PointPairList();     // List to store the fft data selected.

        /// <summary>
        /// This value is used when the TDNumberOfPoints setting is empty.
        /// </summary>
        private int _tdpoints = 10000;                               // default points for time domain graph
        private int skipValue;                                       // value to skip the points in time domain graph, during calculating FFT
        private bool fullfft = true;                                 // flag for full fft or selected fft

        /// <summary>
        /// The field is static, so one value is shared by all open instances of this form.
        /// </summary>
        private static DateTime _startChrono;                        // cater to determine re-new stream

        private GraphPane myPane;                                    // pane object of the graph
        private string _xTitle = "xTitle";                           // label to the horizontal axis
        private string _yTitle = "yTitle";                           // label to the vertical axis

        #endregion

        #region Marker Private Variables

        private WaveFile _WaveFile;                                  // The waveFile object containing the signal information.

        private SoundPlayer sp = new SoundPlayer();                  // The var for sound player

        private bool _MouseDrag;                                     // Indicator to track whether the add marker is triggerred or not
        private bool _MarkerOneShowed;                               // Indicator to track whether the marker 1 is triggerred or not
        private bool _MarkerTwoShowed;                               // Indicator to track whether the marker 2 is triggerred or not
        private bool _IsAddMarker;                                   // Indicator to track whether able to add marker into graph
        private string _MarkerOneComment = string.Empty;             // Comment for Marker One
        private string _MarkerTwoComment = string.Empty;             // Comment for Marker Two
        private TextObj _MarkerOneText;                              // TextObj to display the information of marker one
        private ArrowObj _MarkerOneLine;                             // ArrowObj to display the line of marker one
        private TextObj _MarkerTwoText;                              // TextObj to display the information of marker two
        private ArrowObj _MarkerTwoLine;                             // ArrowObj to display the line of marker two

        #endregion

        #region Delta Private Variables

        private bool _DeltaShowed;                                   // Indicator to track whether the delta values are triggerred or not
        private bool _IsAddDelta;                                    // Indicator to track whether able to add Delta object into graph

        private TextObj _DeltaOneText;                               // TextObj to display the information of delta one
        private ArrowObj _DeltaOneLine;                              // ArrowObj to display the line of delta one
        private TextObj _DeltaTwoText;                               // TextObj to display the information of delta two
        private ArrowObj _DeltaTwoLine;                              // ArrowObj to display the line of delta two
        private double _DeltaGrap;                                   // Delta Grap
        #endregion

        #region Periodic Private Variables

        private bool _PeriodicShowed;                                // Indicator to track whether the periodic values are triggerred or not
        private bool _IsAddPeriodic;                                 // Indicator to track whether able to add periodic object into graph

        private TextObj _POneText;                                   // TextObj to display the information of period one       
        private ArrowObj _POneLine;                                  // ArrowObj to display the line of period one
        private TextObj _PTwoText;                                   // TextObj to display the information of period two       
        private ArrowObj _PTwoLine;                                  // ArrowObj to display the line of period two
        private TextObj _PThreeText;                                 // TextObj to display the information of period three       
        private ArrowObj _PThreeLine;                                // ArrowObj to display the line of period three
        private TextObj _PFourText;                                  // TextObj to display the information of period four       
        private ArrowObj _PFourLine;                                 // ArrowObj to display the line of period four
        private TextObj _PFiveText;                                  // TextObj to display the information of period five       
        private ArrowObj _PFiveLine;                                 // ArrowObj to display the line of period five
        private TextObj _PSixText;                                   // TextObj to display the information of period six       
        private ArrowObj _PSixLine;                                  // ArrowObj to display the line of period six

        private double _PeriodOneLeft;                               // The left over between PeriodOne and the left extreme
        private double _PeriodGap;                                   // The period gap
        private int _PMovingIndex = 1;                               // Indicate which Period(e.g: Period one, two etc)is moving
        #endregion

        #region Comment Private Variables

        private bool _IsAddComment;                                  // Indicator to track whether able to add comment or not
        private int _CommentCnt;                                     // Number of comments that have been created
        private int _CMovingIndex;                                   // Indicator to track whether the comment object is moving or not

        private Hashtable _CommentLines = new Hashtable();
        private Hashtable _CommentDots = new Hashtable();
        private Hashtable _CommentTexts = new Hashtable();
        #endregion

        #region FFT Private Variables

        /// <summary>
        /// This is the FFT axis unit before any zoom changed it; it is written back to the axis
        /// title on zoom out.
        /// </summary>
        private string _OriginalfftUnit = string.Empty;

        #endregion

        #region Zoom Private Variables

        /// <summary>
        /// Keys are zoom-stack depths and values are the x-axis title at that depth. The zoom
        /// handlers read the entries for the current and previous depth.
        /// </summary>
        private Hashtable _ZoomTitleStack = new Hashtable();

        #endregion

        // Date and time of measurement
        private System.DateTime measureDateTime = System.DateTime.MinValue;
        private Stream processedStream;

        #region Controls

        private IContainer components;
        private ToolStrip toolStripBtn;
        private ToolStripButton tbTDPlayWave;
        private ToolStripButton tpWaveStop;
        private ToolStripButton tbTDExportWave;
        private ToolStripButton tsFreqDomainFromTimeDomain;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsAddMarker;
        private ToolStripButton tsDeltaCursor;
        private ToolStripButton tsPeriodicCursor;
        private ToolStripButton tsYAxisValues;
        private SaveFileDialog saveFileDialog1;
        private ToolStripButton tsShowTimeDomain;
        private ToolStripSplitButton toolStripSplitButton1;
        private ToolStripMenuItem removeMarkerOneToolStripMenuItem;
        private ToolStripMenuItem removeMarkerTwoToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem removeDeltaCursorToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem removePeriodicCursorToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripButton tsPointComment;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripButton tsSaveCursors;
        private Panel pGraph;
        private ZedGraphControl zedGraphControl;
        private ToolStrip tsTimeDomain;
        private ToolStripLabel lblMTimeOne;
        private ToolStripTextBox txtMOneTime;
        private ToolStripLabel lblM1XUnit;
        private ToolStripTextBox txtMOneValue;
        private ToolStripLabel lblM1YUnit;
        private ToolStripLabel lblMTimeTwo;
        private ToolStripTextBox txtMTwoTime;
        private ToolStripLabel lblM2XUnit;
        private ToolStripTextBox txtMTwoValue;
        private ToolStripLabel lblM2YUnit;
        private ToolStrip toolStrip2;
        private ToolStripLabel lblPOne;
        private ToolStripTextBox txtPOne;
        private ToolStripTextBox txtPOneVal;
        private ToolStripLabel lblPTwo;
        private ToolStripTextBox txtPTwo;
        private ToolStripTextBox txtPTwoVal;
        private ToolStripLabel lblPThree;
        private ToolStripTextBox txtPThree;
        private ToolStripTextBox txtPThreeVal;
        private ToolStripLabel lblPFour;
        private ToolStripTextBox txtPFour;
        private ToolStripTextBox txtPFourVal;
        private ToolStripLabel lblPFive;
        private ToolStripTextBox txtPFive;
        private ToolStripTextBox txtPFiveVal;
        private ToolStripLabel lblPSix;
        private ToolStripTextBox txtPSix;
        private ToolStripTextBox txtPSixVal;
        private ToolStripLabel lblPSec;
        private ToolStripLabel lblPDt;
        private ToolStripTextBox txtPDt;
        private ToolStrip toolStrip1;
        private ToolStripLabel lblDeltaTimeOne;
        private ToolStripTextBox txtDeltaTimeOne;
        private ToolStripLabel lblD1timeUnit;
        private ToolStripTextBox txtDeltaValueOne;
        private ToolStripLabel lblD1valueUnit;
        private ToolStripLabel lblDeltaTimeTwo;
        private ToolStripTextBox txtDeltaTimeTwo;
        private ToolStripLabel lblD2timeUnit;
        private ToolStripTextBox txtDeltaValueTwo;
        private ToolStripLabel lblD2valueUnit;
        private ToolStripLabel lblDeltaGap;
        private ToolStripTextBox txtDeltaGap;
        private ToolStripLabel lblDeltaOneUnit;
        private ToolStripLabel lbldelta2;
        private ToolStripTextBox txtdelta2;
        private ToolStripLabel lblFrequencyUnit;
        private PrintPreviewDialog printPreviewDialog1;
        private PrintDocument printGraph;
        private PrintDialog printDialog1;
        private PageSetupDialog pageSetupDialog1;
        private ToolStripButton tsVibrationVelocityFromTimeDomain;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets whether the graph shows the FFT of the full signal.
        /// </summary>
        public bool IsFullFTTGraph
        {
            get { return fullfft; }
        }

        /// <summary>
        /// Gets the WaveFile object displayed by this form.
        /// </summary>
        public WaveFile CurrentWaveFile
        {
            get { return _WaveFile; }
        }

        #endregion

        #region Context Menu

        /// <summary>
        /// Replaces the default graph context menu items with the form's own items.
        /// </summary>
        private void MyContextMenuBuilder(ZedGraphControl control, ContextMenuStrip menuStrip,
                                          Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            ToolStripSeparator separator;
            ToolStripMenuItem item;

            // The four leading default items are dropped before anything is inserted, so the
            // inserts at positions 0 to 6 land ahead of the remaining default entries.
            menuStrip.Items.RemoveAt(0);
            menuStrip.Items.RemoveAt(0);
            menuStrip.Items.RemoveAt(0);
            menuStrip.Items.RemoveAt(0);

            item = new ToolStripMenuItem(_ResManager.GetString("String3", BLShared.CurrentUICulture));
            item.Click += new EventHandler(CopyToClipboard_Click);
            menuStrip.Items.Insert(0, item);

            item = new ToolStripMenuItem(_ResManager.GetString("String4", BLShared.CurrentUICulture));
            item.Click += new EventHandler(SaveImageAs_Click);
            menuStrip.Items.Insert(1, item);

            item = new ToolStripMenuItem(_ResManager.GetString("String5", BLShared.CurrentUICulture));
            item.Click += new EventHandler(PageSetup_Click);
            menuStrip.Items.Insert(2, item);

            separator = new ToolStripSeparator();
            menuStrip.Items.Insert(3, separator);

            item = new ToolStripMenuItem(_ResManager.GetString("String6", BLShared.CurrentUICulture));
            item.Click += new EventHandler(PrintPreview_Click);
            menuStrip.Items.Insert(4, item);

            item = new ToolStripMenuItem(_ResManager.GetString("String7", BLShared.CurrentUICulture));
            item.Click += new EventHandler(Print_Click);
            menuStrip.Items.Insert(5, item);

            separator = new ToolStripSeparator();
            menuStrip.Items.Insert(6, separator);

            // The index is counted after the seven inserts above, so it points at an entry of
            // ZedGraph's default menu. If ZedGraph builds its default items in another order, this
            // removal and the two below take out different entries.
            menuStrip.Items.RemoveAt(10);

            if (_CurrentMode == DynamicMode.FrequencyDomain)
            {
                // The higher index is removed first so that index 8 still names the same item
                // after the first removal. The zoom items added below go through handlers that
                // also keep _ZoomTitleStack and the FFT unit state in step with the pane.
                menuStrip.Items.RemoveAt(9);
                menuStrip.Items.RemoveAt(8);

                item = new ToolStripMenuItem(_ResManager.GetString("String32", BLShared.CurrentUICulture));
                item.Click += new EventHandler(ZoomOut_Click);
                menuStrip.Items.Add(item);

                item = new ToolStripMenuItem(_ResManager.GetString("String33", BLShared.CurrentUICulture));
                item.Click += new EventHandler(UndoZoomAll_Click);
                menuStrip.Items.Add(item);
            }
        }

        #endregion

        #region Zoom

        /// <summary>
        /// Restores the graph to its original, unzoomed state.
        /// </summary>
        private void UndoZoomAll_Click(object sender, EventArgs e)
        {
            // Nothing happens when the pane was never zoomed.
            if (myPane.ZoomStack.Count > 0)
            {
                int zoomCount = myPane.ZoomStack.Count;
                // Same depth-keyed lookup as in ZoomOut_Click; the current depth must have a
                // stored title.
                string currentTitle = _ZoomTitleStack[zoomCount].ToString();
                _ZoomTitleStack[zoomCount - 1].ToString();

                if (!_IsOriginalfft)
                {
                    // The shown list is refilled from a clone of originallist, so later changes to
                    // the shown points leave the saved copy as it was.
                    list.Clear();
                    list.AddRange(originallist.Clone());
                    myPane.XAxis.Title.Text = _OriginalfftUnit;
                    _xTitle = _OriginalfftUnit;

                    if (currentTitle == "Hz")
                    {
                        // Only when leaving a view titled Hz are the drawn objects redrawn against
                        // the restored data.
                        ReDrawObjects(false);
                    }

                    // The kHz flag follows the restored unit; any other unit, including an empty
                    // one, counts as not kHz.
                    if (_OriginalfftUnit == "kHz")
                    {
                        _IsfftUnitkHz = true;
                    }
                    else
                    {
                        _IsfftUnitkHz = false;
                    }
                }

                // The title map is cleared along with the zoom stack that ZoomOutAll empties, so
                // both start again from depth zero.
                _ZoomTitleStack.Clear();
                zedGraphControl.ZoomOutAll(myPane);
                zedGraphControl.AxisChange();
            }
        }

        /// <summary>
        /// Undoes the last zoom step of the graph.
        /// </summary>
        private void ZoomOut_Click(object sender, EventArgs e)
        {
            if (myPane.ZoomStack.Count > 0)
            {
                int zoomCount = myPane.ZoomStack.Count;
                // _ZoomTitleStack is keyed by zoom-stack depth. A missing entry for the current or
                // previous depth makes ToString throw, so this relies on a title being stored for
                // both depths.
                string currentTitle = _ZoomTitleStack[zoomCount].ToString();
                string previousTitle = _ZoomTitleStack[zoomCount - 1].ToString();

                // Data and axis title are put back only when the last zoom step changed the axis
                // title, that is, when it switched units. A zoom step that kept the unit only pops
                // the view.
                if (currentTitle != previousTitle && !_IsOriginalfft)
                {
                    list.Clear();
                    list.AddRange(originallist.Clone());
                    myPane.XAxis.Title.Text = _OriginalfftUnit;
                    _xTitle = _OriginalfftUnit;

                    if (currentTitle == "Hz")
                    {
                        ReDrawObjects(false);
                    }

                    if (_OriginalfftUnit == "kHz")
                    {
                        _IsfftUnitkHz = true;
                    }
                    else
                    {
                        _IsfftUnitkHz = false;
                    }
                }

                // Both top depths are dropped: ZoomOut raises ZoomEvent, whose handler stores the
                // title for the depth returned to again.
                _ZoomTitleStack.Remove(zoomCount);
                _ZoomTitleStack.Remove(zoomCount - 1);
                zedGraphControl.ZoomOut(myPane);
                zedGraphControl.AxisChange();
            }
        }

        #endregion

        #region Print / Export

        /// <summary>
        /// Draws the graph image scaled to the printable area of the page.
        /// </summary>
        private void printGraph_PrintPage(object sender, PrintPageEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            Bitmap image = GetGraphImage();
            Rectangle sourceRect = new Rectangle(0, 0, image.Width, image.Height);

            double pageHeight = 0d;
            double pageWidth = 0d;

            // PrintableArea is reported for portrait orientation, so width and height are swapped
            // for landscape pages.
            if (printGraph.DefaultPageSettings.Landscape)
            {
                pageWidth = printGraph.DefaultPageSettings.PrintableArea.Height;
                pageHeight = printGraph.DefaultPageSettings.PrintableArea.Width;
            }
            else
            {
                pageHeight = printGraph.DefaultPageSettings.PrintableArea.Height;
                pageWidth = printGraph.DefaultPageSettings.PrintableArea.Width;
            }

            double widthRatio = pageWidth / Convert.ToDouble(image.Width);
            double heightRatio = pageHeight / Convert.ToDouble(image.Height);
            // The smaller ratio fits the whole image on the page and keeps its aspect ratio.
            // Example: an 800 x 600 image on a 780 x 1030 area gives ratios 0.975 and about 1.717,
            // so the image is drawn at 780 x 585.
            double ratio = widthRatio;
            if (heightRatio < widthRatio)
            {
                ratio = heightRatio;
            }

            // The image is drawn from the top-left corner of the page; a ratio above 1 enlarges it
            // to fill the page.
            Rectangle destRect = new Rectangle(0, 0,
                Convert.ToInt32(Math.Round(image.Width * ratio, 0)),
                Convert.ToInt32(Math.Round(image.Height * ratio, 0)));

            e.Graphics.DrawImage(image, destRect, sourceRect, GraphicsUnit.Pixel);

            this.Cursor = Cursors.Default;
        }

        private void PrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The document takes the printer settings from the print dialog, so preview and
                // printing use the same printer.
                printGraph.PrinterSettings = printDialog1.PrinterSettings;
                printGraph.PrintPage += new PrintPageEventHandler(printGraph_PrintPage);
                printPreviewDialog1.Document = printGraph;
                printPreviewDialog1.ShowDialog();
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
                MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void Print_Click(object sender, EventArgs e)
        {
            try
            {
                if (printDialog1.ShowDialog() == DialogResult.OK)
                {
                    PrinterSettings settings = printDialog1.PrinterSettings;
                    printGraph.PrinterSettings = settings;
                    printGraph.PrintPage += new PrintPageEventHandler(printGraph_PrintPage);
                    printGraph.Print();
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
                MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void PageSetup_Click(object sender, EventArgs e)
        {
            try
            {
                // Page setup edits the default page settings of printDialog1's printer settings,
                // which preview and print later hand to printGraph.
                pageSetupDialog1.PageSettings = printDialog1.PrinterSettings.DefaultPageSettings;
                pageSetupDialog1.ShowDialog();
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
                MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void SaveImageAs_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving needs write rights for the current user; without them the save dialog is
                // never opened.
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                {
                    return;
                }

                // The image header needs the category and measurement IDs of _WaveFile to look up
                // the measurement date.
                if (_WaveFile == null)
                {
                    return;
                }

                saveFileDialog1.Filter = "Emf Format (*.emf)|*.emf|PNG Format (*.png)|*.png|Gif Format (*.gif)|*.gif|Jpeg Format (*.jpg)|*.jpg|Tiff Format (*.tif)|*.tif|Bmp Format (*.bmp)|*.bmp";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK && saveFileDialog1.FileName != string.Empty)
                {
                    this.Cursor = Cursors.WaitCursor;
                    SaveGraphImage(GetGraphImage(), saveFileDialog1.FileName, saveFileDialog1.FilterIndex);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
                MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void SaveGraphImage(Bitmap image, string fileName, int filterIndex)
        {
            if (filterIndex == 1)
            {
                using (Graphics refGraphics = this.CreateGraphics())
                {
                    IntPtr hdc = refGraphics.GetHdc();
                    try
                    {
                        using (Metafile metafile = new Metafile(fileName, hdc))
                        using (Graphics metaGraphics = Graphics.FromImage(metafile))
                        {
                            metaGraphics.DrawImage(image, 0, 0, image.Width, image.Height);
                        }
                    }
                    finally
                    {
                        refGraphics.ReleaseHdc(hdc);
                    }
                }
                return;
            }

            ImageFormat[] formats = new ImageFormat[] { ImageFormat.Png, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Tiff, ImageFormat.Bmp };
            image.Save(fileName, formats[filterIndex - 2]);
        }

        private void CopyToClipboard_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Clipboard.SetImage(GetGraphImage());
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
                MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Renders the graph panel into a bitmap with the form's title and the
        /// measurement date written above it.
        /// </summary>
        private Bitmap GetGraphImage()
        {
            try
            {
                // The form's Tag holds the header title; a null Tag throws, and the error is
                // logged below.
                string title = this.Tag.ToString();
                // The line limit assumes about six pixels per character. Integer division is used,
                // so a 600-pixel panel allows 100 characters per line.
                int maxLineLength = (int)Math.Round((double)(pGraph.Width / 6));
                List<string> titleLines = new List<string>();
                Bitmap bitmap;
                Graphics graphics;

                // Long titles are broken only at '/' separators. A single part longer than the
                // limit stays whole on its own line.
                if (title.Length > maxLineLength)
                {
                    char[] separators = new char[] { '/' };
                    string[] parts = title.Split(separators);
                    List<string> currentLine = new List<string>();

                    for (int i = 0; i < parts.Length; i++)
                    {
                        if ((string.Join("/", currentLine.ToArray()) + parts[i]).Length > maxLineLength)
                        {
                            // Each broken line keeps the '/' it was split at, so the lines read in
                            // order give back the title.
                            titleLines.Add(string.Join("/", currentLine.ToArray()) + "/");
                            currentLine.Clear();
                            currentLine.Add(parts[i]);
                        }
                        else
                        {
                            currentLine.Add(parts[i]);
                        }
                    }

                    if (currentLine.Count > 0)
                    {
                        titleLines.Add(string.Join("/", currentLine.ToArray()));
                    }
                }
                else
                {
                    titleLines.Add(title);
                }

                // The header band is 10 pixels per title line plus 20 for the date line. With two
                // title lines the bitmap is 40 pixels taller than the panel, and the panel is
                // drawn starting 40 pixels down.
                bitmap = new Bitmap(pGraph.Width, pGraph.Height + 10 * titleLines.Count + 20);
                pGraph.DrawToBitmap(bitmap, new Rectangle(0, 10 * titleLines.Count + 20,
                                    pGraph.Width, pGraph.Height + 10 * titleLines.Count + 20));

                graphics = Graphics.FromImage(bitmap);
                // A new Bitmap starts transparent, so the header band is filled white before the
                // text is drawn.
                graphics.FillRectangle(Brushes.White, 0, 0, bitmap.Width, 10 * titleLines.Count + 20);

                for (int j = 0; j < titleLines.Count; j++)
                {
                    graphics.DrawString(titleLines[j], new Font(myPane.XAxis.Title.FontSpec.Family, 7f),
                                        Brushes.Black, new PointF(20, 5 + j * 10));
                }

                // DateTime.MinValue marks a date not yet loaded, so the lookup runs only for the
                // first image. Later images reuse that date even after RefreshGraph replaces
                // _WaveFile.
                if (measureDateTime == DateTime.MinValue)
                {
                    MeasurementBusinessLogic LogicUnit = new MeasurementBusinessLogic(_WaveFile.CategoryID.Value);
                    measureDateTime = LogicUnit.RetrieveMeasurementDateTime(_WaveFile.MeasurementID.Value);
                }

                // The date is drawn 2 pixels below the last title line; with two title lines it
                // lands at y = 27.
                graphics.DrawString(measureDateTime.ToString(BLShared.PCCulture),
                                    new Font(myPane.XAxis.Title.FontSpec.Family, 7f),
                                    Brushes.Black, new PointF(20, 5 + titleLines.Count * 10 + 2));

                return bitmap;
            }
            catch (Exception ex)
            {
                // The error is logged here and rethrown, so the export handlers log the same
                // message again and show it.
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
                throw ex;
            }
        }

        #endregion

        #region Refresh

        /// <summary>
        /// Reloads the graph if the wave file still exists, otherwise closes the form.
        /// </summary>
        public void RefreshGraph()
        {
            try
            {
                // VerifyWaveFile replaces _WaveFile with the stored copy before CreateGraph runs,
                // so the graph is rebuilt from the current recording.
                if (VerifyWaveFile())
                {
                    CreateGraph();
                }
                else
                {
                    // A recording that can no longer be found closes the form.
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged here and are not rethrown, so callers of
                // RefreshGraph see no exception.
                MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        private void Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                RefreshGraph();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String8", BLShared.CurrentUICulture),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Checks whether the wave file still exists and reloads it.
        /// </summary>
        /// <returns>True when the wave file was found.</returns>
        public bool VerifyWaveFile()
        {
            try
            {
                bool found = false;
                MeasurementBusinessLogic LogicUnit = new MeasurementBusinessLogic(Convert.ToInt32(_WaveFile.CategoryID));
                WaveFile waveFile = LogicUnit.RetrieveMeasurementWaveFile(Convert.ToInt32(_WaveFile.MeasurementID));

                // When no stored wave file is returned, found stays false and _WaveFile is left as
                // it was.
                if (waveFile != null)
                {
                    found = true;
                    _WaveFile = waveFile;
                }

                return found;
            }
            catch (Exception ex)
            {
                // Any lookup failure is rethrown as GARRALIAException carrying the form and method
                // name; only the original message is kept.
                throw new GARRALIAException(ex.Message, "frmDynamicTrending", "VerifyWaveFile()");
            }
        }

        #endregion
    }
}
