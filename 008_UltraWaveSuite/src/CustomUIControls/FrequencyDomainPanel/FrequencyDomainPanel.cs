/*
 * A WinForms user control that keeps the state for one frequency-domain view: a ProEssentials
 * Pesgo chart object, two resource tables, and fields for markers, delta, periodic and bearing
 * cursors, point comments, highest peaks, indicators and a chart thread. Both constructors run the
 * same steps in the same order. They build the designer controls, create two unsignalled
 * ManualResetEvent objects, store the live tile view form and set the widget flag. Then they
 * position the loading picture and set the tooltips. Only the first constructor also adds
 * LoadFrequencyDomain to a delegate owned by the caller, so a later call of that delegate reaches
 * this instance.
 */
namespace UltraWave_Suite.CustomUIControls.FrequencyDomainPanel
{
    using Gigasoft.ProEssentials;
    using Gigasoft.ProEssentials.Enums;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;
    using UltraWave_Suite;
    using UltraWave_Suite.Bearing;
    using UltraWave_Suite.DomainGraphs;
    using static UltraWave_Suite.DomainGraphs.DomainGraphBusinessLogic;
    using UltraWave_Suite.LiveTileView;
    using UltraWave_Suite.Measurement;
    using UltraWave_Suite.Node;

    public partial class FrequencyDomainPanel : UserControl
    {
        #region Variable Declaration
        /// <summary>
        /// These public fields have no initializers, so each reads as zero until some code assigns
        /// it. Because they are public, any holder of the control can change them, and nothing here
        /// checks their values or keeps them consistent with one another.
        /// </summary>
        public int chunkLength;
        public int channel;
        public int samplerate;
        public double bitspersample;
        public double length;
        public double avgbytes;
        public double secs;
        public double pointsec;
        public double realLength;

        private LiveTileViewForm m_lifeTileViewForm;

        /// <summary>
        /// The field initializer runs before either constructor body, so this chart object already
        /// exists when InitializeComponent and the later setup calls run. Each panel instance
        /// creates and owns its own chart object.
        /// </summary>
        private Pesgo pesgo1 = new Pesgo();

        /// <summary>
        /// The base name must match the embedded resource name exactly, including its
        /// "CustomUIControls" casing of the namespace it is built under. A mismatch fails
        /// only when a string is looked up, not at construction.
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.CustomUIControls.FrequencyDomainPanel.FrequencyDomainPanelStrings", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// A second table, separate from the panel's own strings, and it shares those strings with
        /// the node code. Like the table above, its base name is resolved only when a string is
        /// requested, so a wrong name fails at the first lookup, not here.
        /// </summary>
        private ResourceManager _NodeResManager = new ResourceManager("UltraWave_Suite.Node.NodeStrings", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// One tooltip instance per panel. SetlToolTips is called only after InitializeComponent in
        /// both constructors, so the controls it may attach text to already exist.
        /// </summary>
        private ToolTip m_ToolTip = new ToolTip();
        /// <summary>
        /// Both marker indexes start at -1, a value outside any zero-based array index. They are
        /// therefore distinguishable from every real point position until a marker is placed.
        /// </summary>
        private int m_marker1Index = -1;
        private int m_marker2Index = -1;
        private string m_markerTxt = string.Empty;

        /// <summary>
        /// Also starts at -1, below any valid zero-based index.
        /// </summary>
        private int m_periodicOneIndex = -1;
        /// <summary>
        /// Six matches the six numbered periodic-cursor label and value rows declared among the
        /// controls. A count larger than six would have no row to show its extra cursors.
        /// </summary>
        private int m_periodicCursorCount = 6;

        private int m_deltaOneIndex = -1;

        private int m_bearingOneIndex = -1;

        private int m_bearingSpeedOneIndex = -1;

        /// <summary>
        /// Six matches the six numbered bearing-cursor label and value rows declared among the
        /// controls.
        /// </summary>
        private int m_bearingCursorCount = 6;

        /// <summary>
        /// Starts at 1, as do the periodic and delta gap coefficients below, so a gap multiplied by
        /// any of them is unchanged until it is set.
        /// </summary>
        private int m_bearingGapCoef = 1;

        /// <summary>
        /// Fixed at six entries, the same count as the periodic and bearing cursors. Every entry
        /// starts at zero, and indexing past five throws.
        /// </summary>
        private int[] m_sidebandCntList = new int[6];

        /// <summary>
        /// Both counters start at zero, since neither has an initializer.
        /// </summary>
        private int m_vertLinesCounter;
        private int m_commentCounter;

        /// <summary>
        /// Both start at -1, outside any valid zero-based index, until a point number is assigned.
        /// </summary>
        private int m_D1PointNb = -1;
        private int m_D2PointNb = -1;

        
        /// <summary>
        /// These flags start false and the gap and sideband values start at zero, because none of
        /// them has an initializer.
        /// </summary>
        private bool m_markerOneShowed;
        private bool m_markerTwoShowed;
        private int m_markerCounter;
        private int m_periodicGapCoef = 1;
        private int m_deltaGapCoef = 1;
        private bool m_addingMarker;
        private bool m_addingAnnotation;
        private bool m_addingDeltaCursor;
        private bool m_addingPeriodicCursor;
        private bool m_deltaCursorShowed;
        private bool m_periodicCursorShowed;
        private bool m_bearingCursorShowed;
        private float m_periodicGap;
        private double m_sideband;
        private float m_deltaGap;
        private float m_bearingGap;

        /// <summary>
        /// Every list is created empty at construction, so code can call Count or Add on it without
        /// a null check. An empty list means nothing of that kind is placed.
        /// </summary>
        private List<PointF> m_markersCoord = new List<PointF>();
        private List<PointF> m_deltaCursorsCoord = new List<PointF>();
        private List<PointF> m_periodicCursorsCoord = new List<PointF>();
        private List<PointF> m_bearingCursorsCoord = new List<PointF>();
        private List<int> m_pointCommentsList = new List<int>();
        //the value of CPG (Coherent Power Gain) depending on the Window
        private double m_cpgCoef = 1;
        //the value of ENBW (Equivalent Noise BandWidth) depending on the Window
        private double m_enbwCoef = 1;

        /// <summary>
        /// Starts at 0, which is itself a valid index, so it cannot tell on its own whether a
        /// highest peak has been found yet.
        /// </summary>
        private int m_highestPeakIndex;


        private double m_maxY;
        private double m_cursorTextBoxValue;

        private double dMaxAct;
        private int n;
        private int nu;

        private ManualScaleControl _ManualScaleControlY;

        private List<ToolStripItem> m_AddedToolBarItems = new List<ToolStripItem>();

        private SpecialFFTFunction m_SpecialFFTFunction;
        private int m_measurementId;
        /// <summary>
        /// Nullable, so null stays distinct from a real zero id. Code reading the value must check
        /// HasValue first.
        /// </summary>
        private int? m_wavefileId;
        private int m_numberOfSamples;
        /// <summary>
        /// Nullable like the wave file id, so null means no amplification value is set, which
        /// differs from zero.
        /// </summary>
        private double? m_amplification;
        private bool m_isManual;
        /// <summary>
        /// With no initializer this holds DateTime.MinValue until a real date is assigned.
        /// </summary>
        private DateTime m_measurementDateTime;

        /// <summary>
        /// Both constructors set this to true, and nothing here sets it back to false.
        /// </summary>
        private bool m_isShowedAsWidget;

        private Keys m_keyPressed;

        private MeasurementNode m_dynamicMeasurementNode;

        private Bearing m_bearing;

        private MeasurementNode m_LinkedRPM;

        private double[] fWindow = null;
        private string sWindowType = string.Empty;

        /// <summary>
        /// Starts as None, so no bearing cursor subtype is chosen until one is set.
        /// </summary>
        private CursorSubTypes m_bearingCursor = CursorSubTypes.None;

        /// <summary>
        /// The three-argument FromArgb overload gives a fully opaque color with red 110, green 50
        /// and blue 160.
        /// </summary>
        private Color m_BearingCursorColor = Color.FromArgb(110, 50, 160);

        /// <summary>
        /// Ten entries, one for each of the ten numbered highest-peak label rows declared among the
        /// controls. Each starts at the origin, so an unfilled row reads as zero frequency and zero
        /// amplitude.
        /// </summary>
        private PointF[] m_highestPeaksInAllSamplesArray = new PointF[10]
           {
                new PointF(0, 0),
                new PointF(0, 0),
                new PointF(0, 0),
                new PointF(0, 0),
                new PointF(0, 0),
                new PointF(0, 0),
                new PointF(0, 0),
                new PointF(0, 0),
                new PointF(0, 0),
                new PointF(0, 0)
               };

        /// <summary>
        /// The X and Y lists start empty. Code that pairs them by index relies on both having the
        /// same count.
        /// </summary>
        private List<float> MyXData = new List<float>();
        private List<float> MyYData = new List<float>();

        /// <summary>
        /// Both drag flags start false, so no drag is in progress when the control is created.
        /// </summary>
        private bool vertLineDragging = false;
        private bool annotationDragging = false;

        private int nDragIndexA;

        /// <summary>
        /// The three unit fields start as one consistent set: type "0", the label "Hz" and a
        /// coefficient of 1. Changing one of them without the others would make them disagree.
        /// </summary>
        private string m_FrequencyUnitType = "0";
        private string m_FrequencyUnitValue = "Hz";
        private int m_FrequencyUnitCoef = 1;

        private RPMComboBox m_RPMComboBox;
        private double m_RPMComboBoxValue;
        private double? m_MeasurementRotatingSpeed;
        /// <summary>
        /// A non-generic Hashtable stores its keys and values as object. Value-type keys are boxed,
        /// and lookups return object, which callers must cast back.
        /// </summary>
        private Hashtable vertLinesIndex = new Hashtable();
        
        /// <summary>
        /// No initializer, so this stream is null until assigned. Nothing here opens, owns or
        /// closes it.
        /// </summary>
        private Stream m_waveFileStream;


        private List<PeakComment> m_CmtList;

        private FFTMeasurement m_fftData;

        private GraphCursor m_GraphCursorMarker;

        private GraphCursor m_GraphCursorDelta;

        private GraphCursor m_GraphPeriodicCursor;

        private GraphCursor m_GraphBearingCursor;

        private Stream fs;

        /// <summary>
        /// The initial heights of the collapsible result panels, in pixels. The periodic and
        /// bearing panels share the value 213.
        /// </summary>
        private int m_panelHighestPeaksHeigth = 301;
        private int m_panelMarkersHeigth = 98;
        private int m_panelDeltaCursorsHeigth = 111;
        private int m_panelPeriodicCursorsHeigth = 213;
        private int m_panelBearigCursorsHeigth = 213;
        /// <summary>
        /// No initializer, so the indicators panel height is zero until assigned.
        /// </summary>
        private int m_panelIndicatorsHeigth;

        /// <summary>
        /// Null until a thread is assigned. Nothing in the constructors creates or starts it.
        /// </summary>
        private Thread m_ChartThread;
        /// <summary>
        /// Readonly, so only a constructor can assign these two events. Both constructors create
        /// them unsignalled, and any further constructor must do the same or they stay null.
        /// </summary>
        private readonly ManualResetEvent stopThread_CreateChart;
        private readonly ManualResetEvent thread_CreateChart_Stopped;
        #endregion

        #region Controls
        /// <summary>
        /// No control field in this region has an initializer, so each is null until assigned. Both
        /// constructors call InitializeComponent as their first step, before any other use.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel_buttons;
        private Button btn_AddMarker;
        private Button btn_deleteMarker1;
        private Button btn_addDeltaCursor;
        private Button btn_addAnnotation;
        private CheckBox checkBox_showDataPoints;
        private CheckBox checkBox_showCursor;
        private UltraPanel ultraPanel1;
        private UltraPictureBox ultraPictureBox1;
        private Button btn_addPeriodicCursor;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel_markers;
        private Panel panel_deltaCursors;
        private Panel panel_periodicCursors;
        private UltraExpandableGroupBox ultraExpandableGroupBox_markers;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private UltraExpandableGroupBox ultraExpandableGroupBox_DeltaCursors;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private UltraExpandableGroupBox ultraExpandableGroupBox_PeriodicCursors;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private UltraLabel ultraLabel_marker3_unit_X;
        private UltraLabel ultraLabel_marker3_label;
        private UltraLabel ultraLabel_markerLine2;
        private UltraLabel ultraLabel_marker2_unit_X;
        private UltraLabel ultraLabel_marker2_label;
        private UltraLabel ultraLabel_markerLine1;
        private UltraLabel ultraLabel_marker1_unit_X;
        private UltraLabel ultraLabel_marker1_label;
        private UltraLabel ultraLabel_periodicCursor6_unit_X;
        private UltraLabel ultraLabel_periodicCursor6_label;
        private UltraLabel ultraLabel_periodicCursorLine5;
        private UltraLabel ultraLabel_periodicCursor5_unit_X;
        private UltraLabel ultraLabel_periodicCursor5_label;
        private UltraLabel ultraLabel_periodicCursorLine4;
        private UltraLabel ultraLabel_periodicCursor4_unit_X;
        private UltraLabel ultraLabel_periodicCursor4_label;
        private UltraLabel ultraLabel_periodicCursorLine3;
        private UltraLabel ultraLabel_periodicCursor3_unit_X;
        private UltraLabel ultraLabel_periodicCursor3_label;
        private UltraLabel ultraLabel_periodicCursorLine2;
        private UltraLabel ultraLabel_periodicCursor2_unit_X;
        private UltraLabel ultraLabel_periodicCursor2_label;
        private UltraLabel ultraLabel_periodicCursorLine1;
        private UltraLabel ultraLabel_periodicCursor1_unit_X;
        private UltraLabel ultraLabel_periodicCursor1_label;
        private TextBox textBox_periodicCursor1_valueX;
        private UltraLabel label_periodicCursor6_valueX;
        private UltraLabel label_periodicCursor5_valueX;
        private UltraLabel label_periodicCursor4_valueX;
        private UltraLabel label_periodicCursor3_valueX;
        private UltraLabel label_periodicCursor2_valueX;
        private TextBox textBox_marker3_valueX;
        private TextBox textBox_marker2_valueX;
        private TextBox textBox_marker1_valueX;
        private UltraLabel ultraLabel_delta1_unit_X;
        private TextBox textBox_delta1_valueX;
        private UltraLabel ultraLabel_delta1_label;
        private UltraLabel ultraLabel_deltaLine1;
        private UltraLabel ultraLabel_delta2_label;
        private UltraLabel ultraLabel_deltaCursor_RMSdeltaF_unit;
        private UltraLabel ultraLabel_deltaCursor_deltaF_Unit;
        private UltraLabel ultraLabel_deltaCursor_RMSdeltaF;
        private TextBox textBox_deltaCursor_deltaF_value;
        private UltraLabel ultraLabel_deltaCursor_deltaF;
        private UltraLabel ultraLabel_deltaCursor_RMSdeltaF_value;
        private UltraLabel ultraLabel_periodicCursor_deltaT_value;
        private UltraLabel ultraLabel_periodicCursor_deltaT_unit;
        private UltraLabel ultraLabel_periodicCursor_deltaF_unit;
        private UltraLabel ultraLabel_periodicCursor_deltaT;
        private TextBox textBox_periodicCursor_deltaF_value;
        private UltraLabel ultraLabel_periodicCursor_deltaF;
        private UltraLabel label_marker1_valueY;
        private UltraLabel ultraLabel_marker1_unit_Y;
        private UltraLabel textBox_delta2_valueX;
        private UltraLabel ultraLabel_delta2_unit_X;
        private UltraLabel label_marker3_valueY;
        private UltraLabel ultraLabel_marker3_unit_Y;
        private UltraLabel label_marker2_valueY;
        private UltraLabel ultraLabel_marker2_unit_Y;
        private UltraLabel label_delta2_valueY;
        private UltraLabel ultraLabel_delta2_unit_Y;
        private UltraLabel label_delta1_valueY;
        private UltraLabel ultraLabel_delta1_unit_Y;
        private UltraLabel label_periodicCursor6_valueY;
        private UltraLabel ultraLabel_periodicCursor6_unit_Y;
        private UltraLabel label_periodicCursor5_valueY;
        private UltraLabel ultraLabel_periodicCursor5_unit_Y;
        private UltraLabel label_periodicCursor4_valueY;
        private UltraLabel ultraLabel_periodicCursor4_unit_Y;
        private UltraLabel label_periodicCursor3_valueY;
        private UltraLabel ultraLabel_periodicCursor3_unit_Y;
        private UltraLabel label_periodicCursor2_valueY;
        private UltraLabel ultraLabel_periodicCursor2_unit_Y;
        private UltraLabel label_periodicCursor1_valueY;
        private UltraLabel ultraLabel_periodicCursor1_unit_Y;
        private Button btn_TimeDomainFromFreqDomain;
        private UltraButton btnBackToLiveTileView;
        private Button btn_edit_marker1;
        private Button btn_edit_marker3;
        private Button btn_edit_marker2;
        private Button btn_edit_deltaCursor_deltaFreq;
        private Button btn_edit_delta1;
        private Button btn_edit_periodicCursor_deltaF;
        private Button btn_edit_periodic1;
        private Button btn_VelocityFFT;
        private Button btn_AccFFT;
        private ToolStripButton tsbtn_BackToLiveTileView;
        private ToolStripButton tsbtn_ExportWav;
        private ToolStripButton tsbtn_FreqDomainAcceleration;
        private ToolStripButton tsbtn_FreqDomainVelocity;
        private ToolStripButton tsbtn_AddMarker;
        private ToolStripButton tsbtn_AddDeltaCursor;
        private ToolStripButton tsbtn_AddPeriodicCursor;
        private ToolStripButton tsbtn_AddPointComment;
        private ToolStripButton tsbtn_TimeDomainFromFreqDomain;
        private SaveFileDialog saveFileDialog1;
        private Panel panel_highestPeaks;
        private UltraExpandableGroupBox ultraExpandableGroupBox_highestPeaks;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private UltraLabel label_highPeak10_valueY;
        private UltraLabel ultraLabel_highPeak10_unit_Y;
        private UltraLabel label_highPeak9_valueY;
        private UltraLabel ultraLabel_highPeak9_unit_Y;
        private UltraLabel label_highPeak8_valueY;
        private UltraLabel ultraLabel_highPeak8_unit_Y;
        private UltraLabel label_highPeak7_valueY;
        private UltraLabel ultraLabel_highPeak7_unit_Y;
        private UltraLabel label_highPeak6_valueY;
        private UltraLabel ultraLabel_highPeak6_unit_Y;
        private UltraLabel label_highPeak10_valueX;
        private UltraLabel label_highPeak9_valueX;
        private UltraLabel label_highPeak8_valueX;
        private UltraLabel label_highPeak7_valueX;
        private UltraLabel label_highPeak6_valueX;
        private UltraLabel ultraLabel_highPeak10_unit_X;
        private UltraLabel ultraLabel47;
        private UltraLabel ultraLabel48;
        private UltraLabel ultraLabel_highPeak9_unit_X;
        private UltraLabel ultraLabel50;
        private UltraLabel ultraLabel51;
        private UltraLabel ultraLabel_highPeak8_unit_X;
        private UltraLabel ultraLabel53;
        private UltraLabel ultraLabel54;
        private UltraLabel ultraLabel_highPeak7_unit_X;
        private UltraLabel ultraLabel56;
        private UltraLabel ultraLabel57;
        private UltraLabel ultraLabel_highPeak6_unit_X;
        private UltraLabel ultraLabel59;
        private UltraLabel ultraLabel30;
        private UltraLabel label_highPeak5_valueY;
        private UltraLabel ultraLabel_highPeak5_unit_Y;
        private UltraLabel label_highPeak4_valueY;
        private UltraLabel ultraLabel_highPeak4_unit_Y;
        private UltraLabel label_highPeak3_valueY;
        private UltraLabel ultraLabel_highPeak3_unit_Y;
        private UltraLabel label_highPeak2_valueY;
        private UltraLabel ultraLabel_highPeak2_unit_Y;
        private UltraLabel label_highPeak1_valueY;
        private UltraLabel ultraLabel_highPeak1_unit_Y;
        private UltraLabel label_highPeak5_valueX;
        private UltraLabel label_highPeak4_valueX;
        private UltraLabel label_highPeak3_valueX;
        private UltraLabel label_highPeak2_valueX;
        private UltraLabel label_highPeak1_valueX;
        private UltraLabel ultraLabel_highPeak5_unit_X;
        private UltraLabel ultraLabel17;
        private UltraLabel ultraLabel18;
        private UltraLabel ultraLabel_highPeak4_unit_X;
        private UltraLabel ultraLabel20;
        private UltraLabel ultraLabel21;
        private UltraLabel ultraLabel_highPeak3_unit_X;
        private UltraLabel ultraLabel23;
        private UltraLabel ultraLabel24;
        private UltraLabel ultraLabel_highPeak2_unit_X;
        private UltraLabel ultraLabel26;
        private UltraLabel ultraLabel27;
        private UltraLabel ultraLabel_highPeak1_unit_X;
        private UltraLabel ultraLabel29;
        private ToolStripSplitButton toolStripSplitButtonBeforeBearing;
        private ToolStripMenuItem removeAllCursorsToolStripMenuItem;
        private ToolStripMenuItem removeAllPointCommentsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem removeMarker1ToolStripMenuItem;
        private ToolStripMenuItem removeMarker2ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem removeDeltaCursorsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem removePeriodicCursorToolStripMenuItem;
        private ToolStripButton tsSaveAll;
        private ToolStripButton tsYAxisValues;
        private RadioButton radbtn_OrderByFrequency;
        private RadioButton radbtn_orderByEnergy;
        private Panel panel_indicators;
        private UltraExpandableGroupBox ultraExpandableGroupBox_indicators;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel_indicator4_unit;
        private UltraLabel ultraLabel_indicator2_unit;
        private UltraLabel ultraLabel_indicator3_unit;
        private UltraLabel ultraLabel_indicator1_unit;
        private UltraLabel ultraLabel_indicator2_value;
        private UltraLabel ultraLabel_indicator1_value;
        private UltraLabel ultraLabel_indicator4_value;
        private UltraLabel ultraLabel_indicator3_value;
        private UltraLabel ultraLabel_indicator4_label;
        private UltraLabel ultraLabel_indicator2_label;
        private UltraLabel ultraLabel_indicator3_label;
        private UltraLabel ultraLabel_indicator1_label;
        private UltraLabel ultraLabel_indicator5_unit;
        private UltraLabel ultraLabel_indicator5_label;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel_indicator5_value;
        private ToolStripButton tsbtn_Copy;
        private ToolStripButton tsbtn_Remove;
        private ToolStripDropDownButton tsBearing;
        private ToolStripMenuItem SpeedModulationMnu;
        private ToolStripMenuItem CursorBPFIMnu;
        private ToolStripMenuItem CursorBPFOMnu;
        private ToolStripMenuItem CursorBSFMnu;
        private ToolStripMenuItem CursorFTFMnu;
        private ToolStripSeparator toolStripSeparatorRemoveBearing;
        private ToolStripMenuItem removeBearingCursorToolStripMenuItem;
        private Panel panel_bearingCursors;
        private UltraExpandableGroupBox ultraExpandableGroupBox_BearingCursors;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel6;
        private Button btn_edit_bearing1;
        private UltraLabel label_bearingCursor6_valueY;
        private UltraLabel ultraLabel_bearingCursor6_unit_Y;
        private UltraLabel label_bearingCursor5_valueY;
        private UltraLabel ultraLabel_bearingCursor5_unit_Y;
        private UltraLabel label_bearingCursor4_valueY;
        private UltraLabel label_bearingCursor3_valueY;
        private UltraLabel label_bearingCursor2_valueY;
        private UltraLabel label_bearingCursor1_valueY;
        private UltraLabel ultraLabel_bearingCursor_deltaT_value;
        private UltraLabel textBox_bearingCursor6_valueX;
        private UltraLabel ultraLabel_bearingCursor_deltaT_unit;
        private UltraLabel textBox_bearingCursor5_valueX;
        private UltraLabel ultraLabel_bearingCursor_deltaF_unit;
        private UltraLabel ultraLabel_bearingCursor_deltaT;
        private UltraLabel textBox_bearingCursor4_valueX;
        private TextBox textBox_bearingCursor_deltaF_value;
        private UltraLabel textBox_bearingCursor3_valueX;
        private UltraLabel ultraLabel_bearingCursor_deltaF;
        private UltraLabel textBox_bearingCursor2_valueX;
        private TextBox textBox_bearingCursor1_valueX;
        private UltraLabel ultraLabel_bearingCursor6_unit_X;
        private UltraLabel ultraLabel_bearingCursor6_label;
        private UltraLabel ultraLabel_bearingCursorLine5;
        private UltraLabel ultraLabel_bearingCursor5_unit_X;
        private UltraLabel ultraLabel_bearingCursor5_label;
        private UltraLabel ultraLabel_bearingCursorLine4;
        private UltraLabel ultraLabel_bearingCursor4_unit_X;
        private UltraLabel ultraLabel_bearingCursor4_label;
        private UltraLabel ultraLabel_bearingCursorLine3;
        private UltraLabel ultraLabel_bearingCursor3_unit_X;
        private UltraLabel ultraLabel_bearingCursor3_label;
        private UltraLabel ultraLabel_bearingCursorLine2;
        private UltraLabel ultraLabel_bearingCursor2_unit_X;
        private UltraLabel ultraLabel_bearingCursor2_label;
        private UltraLabel ultraLabel_bearingCursorLine1;
        private UltraLabel ultraLabel_bearingCursor1_unit_X;
        private UltraLabel ultraLabel_bearingCursor1_label;
        private UltraLabel ultraLabel_bearingCursor4_unit_Y;
        private UltraLabel ultraLabel_bearingCursor3_unit_Y;
        private UltraLabel ultraLabel_bearingCursor2_unit_Y;
        private UltraLabel ultraLabel_bearingCursor1_unit_Y;
        private ToolStripSeparator toolStripSeparatorShowModulation;
        private ToolStripMenuItem ShowModulationMnu;
        #endregion

        #region Constructor
        /// <summary>
        /// Used when a caller owns a delegate that should trigger loading. Because the parameter is
        /// passed by ref, the += below replaces the caller's own delegate variable. Without ref,
        /// only a local copy would gain the handler, since delegates are immutable and += builds a
        /// new one.
        /// </summary>
        public FrequencyDomainPanel(ref WavFileCopySelectedDelegate wavFileCopySelectedDelegate, LiveTileViewForm liveTileViewForm)
        {
            InitializeComponent();
            // After this line the caller's delegate holds a reference to this instance. That keeps
            // the panel reachable, and its handler invoked, for as long as the delegate lives and
            // the handler is not removed.
            wavFileCopySelectedDelegate += LoadFrequencyDomain;
            // Created false, that is unsignalled, so a wait on either event blocks until some code
            // calls Set on it.
            stopThread_CreateChart = new ManualResetEvent(false);
            thread_CreateChart_Stopped = new ManualResetEvent(false);
            // The form is stored only as a reference. The control neither creates it nor checks it
            // for null here.
            this.m_lifeTileViewForm = liveTileViewForm;
            this.m_isShowedAsWidget = true;
            // Runs after InitializeComponent, so every control field these two calls may read has
            // already been assigned.
            SetLoadingPicturePosition();
            SetlToolTips();
        }

        /// <summary>
        /// Same setup as the first constructor but with no delegate subscription.
        /// LoadFrequencyDomain is therefore never wired to an outside trigger by this constructor.
        /// </summary>
        public FrequencyDomainPanel(LiveTileViewForm liveTileViewForm)
        {
            // The steps run in the same order as in the first constructor, with
            // InitializeComponent first so the later calls find the controls assigned.
            InitializeComponent();
            stopThread_CreateChart = new ManualResetEvent(false);
            thread_CreateChart_Stopped = new ManualResetEvent(false);
            this.m_lifeTileViewForm = liveTileViewForm;
            // This constructor also marks the panel as shown as a widget, so both construction
            // paths leave the flag true.
            this.m_isShowedAsWidget = true;
            SetLoadingPicturePosition();
            SetlToolTips();
        }
        #endregion
    }
}
