/*
 * Holds the state of a time-domain chart control and builds it. The constructor sets up the
 * designer components and the chart, and subscribes LoadTimeDomain to the caller's wav-file
 * delegate. It also creates paired stop and stopped reset events for the chart-creation and
 * playback threads and collects every output device plugin by reflection. Cursor, marker and peak
 * fields start in an empty or unset state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using NAudio.Wave;

namespace UltraWave_Suite.CustomUIControls.TimeDomainPanel
{
    public partial class TimeDomainPanel : UserControl
    {
        private bool isPlayingSong;
        private string chunk_id;
        private string format;
        private string chunkName;
        private int chunkLength;
        /// <summary>
        /// The 16-bit and 32-bit widths of these header fields match the WAVE fmt chunk layout:
        /// code, channels, block align and bits per sample are shorts, and sample rate and byte
        /// rate are ints.
        /// </summary>
        private short compressionCode;
        private short numberOfchannels;
        private int _SampleRate;
        private int byteRate;
        private short blockAlign;
        private short bitsPerSample;
        /// <summary>
        /// Nullable, so that null can mean that no amplification has been set, which a zero could
        /// not express.
        /// </summary>
        private double? m_amplification;
        private bool m_isManual;
        private UltraWave_Suite.Measurement.MeasurementBase m_Measurement;
        private UltraWave_Suite.DomainGraphs.GraphCursor m_GraphCursorMarker;
        private UltraWave_Suite.DomainGraphs.GraphCursor m_GraphCursorDelta;
        private UltraWave_Suite.DomainGraphs.GraphCursor m_GraphPeriodicCursor;
        private UltraWave_Suite.DomainGraphs.GraphCursor m_GraphBearingCursor;
        private float[] MyYData;
        private double[] MyXData;
        private bool m_markerOneShowed;
        private bool m_markerTwoShowed;
        private int m_markerCounter;
        private bool m_addingMarker;
        private bool m_addingAnnotation;
        private bool m_addingDeltaCursor;
        private bool m_addingPeriodicCursor;
        private bool m_addingBearingCursor;
        private RPMComboBox m_RPMComboBox;
        private double m_RPMComboBoxValue;
        private double? m_MeasurementRotatingSpeed;
        private UltraWave_Suite.Node.MeasurementNode m_LinkedRPM;
        private float m_FirstBearingCursorPosX;
        private bool m_deltaCursorShowed;
        private bool m_periodicCursorShowed;
        private bool m_bearingCursorShowed;
        private bool m_isShowedAsWidget;
        private float m_periodicGap;
        private float m_deltaGap;
        private float m_bearingGap;
        private int m_highestPeakIndex;
        private PointF[] m_highestPeaksArray;
        private double m_cursorTextBoxValue;
        private bool vertLineDragging;
        private bool annotationDragging;
        private int nDragIndexA;
        private int m_panelIndicatorsHeigth;
        public double avgbytes;
        public double secs;
        public double pointsec;
        public double dataLength;
        public double realPointsec;
        public double realDatalength;
        private UltraWave_Suite.LiveTileView.LiveTileViewForm m_lifeTileViewForm;
        private FileStream fs;
        private BinaryReader r;
        private Thread m_CreateChartThread;
        private Thread m_PlaybackThread;
        private readonly ManualResetEvent stopThread_CreateChart;
        private readonly ManualResetEvent thread_CreateChart_Stopped;
        private readonly ManualResetEvent stopThread_Playback;
        private readonly ManualResetEvent thread_Playback_Stopped;
        private UltraWave_Suite.Measurement.WaveFile m_WaveFile;
        private UltraWave_Suite.Node.MeasurementNode m_dynamicMeasurementNode;
        private UltraWave_Suite.Bearing.Bearing m_bearing;
        private DateTime m_measurementDateTime;
        private Stream m_AudioStream;
        private IEnumerable<IOutputDevicePlugin> m_OutputDevicePluginCollection;
        private IWavePlayer waveOut;
        private AudioFileReader audioFileReader;
        private Action<float> setVolumeDelegate;
        private Keys m_keyPressed;
        private double nbSamplesPlayed;
        /// <summary>
        /// The four indicator values are nullable, so a missing reading stays separate from a
        /// measured zero.
        /// </summary>
        private double? m_indicator1Value;
        private double? m_indicator2Value;
        private double? m_indicator3Value;
        private double? m_indicator4Value;
        private bool m_unsavedModifiedTimeSignal;
        private Stream m_streamProcessed;
        private CursorRepositionDelegate m_CursorRepositionDelegate;
        private const double m_lsbValue = 6.250095368886855e-05;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Field initializers run before the constructor body, so this chart instance already
        /// exists when InitializePesgoComponent configures it.
        /// </summary>
        private Gigasoft.ProEssentials.Pesgo pesgo1 = new Gigasoft.ProEssentials.Pesgo();
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.CustomUIControls.TimeDomainPanel.TimeDomainStrings", Assembly.GetExecutingAssembly());
        private ResourceManager _NodeResManager = new ResourceManager("UltraWave_Suite.Node.NodeStrings", Assembly.GetExecutingAssembly());
        private CheckBox _CBDownSampleView = new CheckBox();
        private ToolTip m_ToolTip = new ToolTip();
        private int m_vertLinesCounter = 1;
        /// <summary>
        /// An index of -1 lies outside every valid array index, so these marker, periodic, delta
        /// and bearing indexes start pointing at no sample.
        /// </summary>
        private int m_marker1Index = -1;
        private int m_marker2Index = -1;
        private string m_markerTxt = string.Empty;
        private UltraWave_Suite.DomainGraphs.DomainGraphBusinessLogic.CursorSubTypes m_bearingCursor = UltraWave_Suite.DomainGraphs.DomainGraphBusinessLogic.CursorSubTypes.None;
        private List<ToolStripItem> m_AddedToolBarItems = new List<ToolStripItem>();
        private int m_periodicOneIndex = -1;
        private int m_periodicCursorCount = 6;
        private int m_deltaOneIndex = -1;
        private int m_periodicGapCoef = 1;
        private int m_deltaGapCoef = 1;
        private int m_bearingOneIndex = -1;
        private int m_bearingGapCoef = 1;
        private int m_bearingCursorCount = 6;
        private List<PointF> m_markersCoord = new List<PointF>();
        private List<PointF> m_deltaCursorsCoord = new List<PointF>();
        private List<PointF> m_periodicCursorsCoord = new List<PointF>();
        private List<PointF> m_bearingCursorsCoord = new List<PointF>();
        /// <summary>
        /// Both peak arrays start with 10 entries, each the default PointF (0,0), until peaks are
        /// written into them.
        /// </summary>
        private PointF[] m_highestPeaksInAllSamplesArray = new PointF[10];
        private PointF[] m_highestPeaksInPositiveSamplesArray = new PointF[10];
        /// <summary>
        /// A non-generic Hashtable, so keys and values are stored as object and must be cast when
        /// read back.
        /// </summary>
        private Hashtable vertLinesIndex = new Hashtable();
        private int m_panelHighestPeaksHeight = 301;
        private int m_panelMarkersHeigth = 98;
        private int m_panelDeltaCursorsHeigth = 111;
        private int m_panelPeriodicCursorsHeigth = 213;
        private int m_panelBearingCursorsHeigth = 213;

        public TimeDomainPanel(ref UltraWave_Suite.LiveTileView.WavFileSelectedDelegate wavFileSelectedDelegate, UltraWave_Suite.LiveTileView.LiveTileViewForm liveTileViewForm)
        {
            InitializeComponent();
            InitializePesgoComponent();
            // The delegate is passed by ref because delegates are immutable and += creates a new
            // instance. Only through ref does the caller's variable receive the combined delegate
            // that includes LoadTimeDomain. With a by-value parameter the subscription would be
            // lost when the constructor returns.
            wavFileSelectedDelegate += LoadTimeDomain;
            // The four events are readonly, so they can only be assigned here. Each is created
            // unsignaled (false), and each stays that way until something calls Set on it.
            stopThread_CreateChart = new ManualResetEvent(false);
            thread_CreateChart_Stopped = new ManualResetEvent(false);
            stopThread_Playback = new ManualResetEvent(false);
            thread_Playback_Stopped = new ManualResetEvent(false);
            m_lifeTileViewForm = liveTileViewForm;
            // Builds the collection once at construction by creating instances of every
            // IOutputDevicePlugin type found through reflection.
            m_OutputDevicePluginCollection = UltraWave_Suite.TimeManagement.ReflectionHelper.CreateAllInstancesOf<IOutputDevicePlugin>();
            m_isShowedAsWidget = true;
            SetLoadingPicturePosition();
            SetToolTips();
            // Assigns a reference, not a copy, so m_highestPeaksArray and
            // m_highestPeaksInAllSamplesArray share the same array. Writes through either name
            // change both until m_highestPeaksArray is pointed at another array.
            m_highestPeaksArray = m_highestPeaksInAllSamplesArray;
        }
    }
}
