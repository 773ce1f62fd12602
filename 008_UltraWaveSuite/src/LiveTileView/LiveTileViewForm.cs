/*
 * Shows a readings matrix beside a set of graph tabs and routes each selected measurement point to
 * the panels through delegate fields that the panels subscribe to by ref. An extended point loads
 * its wave file and raises the time-domain delegate; any other point raises the static and lube
 * delegates. The frequency tab is fed only on demand: LoadFrequencyDomain copies the current wave
 * stream when that tab is shown or a switch method asks. Unit and bearing checks rebuild or reload
 * what is shown, and StopThreadAndClose stops panel work before closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.CustomUIControls.MatrixPanel;
using UltraWave_Suite.DomainGraphs;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.ReadingsMatrix;
using UltraWave_Suite.ReadingsMatrix.Model;
using UltraWave_Suite.Reports;
using UltraWave_Suite.SystemConfig;
using ReportImageTypes = UltraWave_Suite.Reports.ReportBusinessLogic.ReportImageTypes;

namespace UltraWave_Suite.LiveTileView
{
    /// <summary>
    /// Live view of the readings of the selected measurement points: the matrix of readings on
    /// the left; on the right the graphs of the selected point (static trend, compliance and lube
    /// trends for a static point; time and frequency domain of its wave file for a dynamic point).
    /// </summary>
    public class LiveTileViewForm : Form
    {
        /// <summary>
        /// LoadDynamic searches this list before going to the database, and
        /// CheckBearingSettingsChange replaces entries in it; the constructor makes it an empty
        /// list when null is passed.
        /// </summary>
        private readonly List<MeasurementNode> m_measurementNodes;
        /// <summary>
        /// Read only by SelectRPMMeasurementPoint, which hands it to the RPM picker dialog.
        /// </summary>
        private readonly UltraTree m_mainTree;
        private readonly Form m_mainForm;
        private readonly bool m_isFirstLevel;

        private readonly SplitContainer m_split = new SplitContainer();
        private readonly MatrixPanel m_matrixPanel = new MatrixPanel();
        private readonly TabControl m_tabs = new TabControl();
        private readonly TabPage m_tabStatic = new TabPage("Trend");
        private readonly TabPage m_tabCompliance = new TabPage("Compliance");
        private readonly TabPage m_tabLubeBaseLine = new TabPage("Lube baseline");
        private readonly TabPage m_tabLubeStatus = new TabPage("Lube status");
        private readonly TabPage m_tabTimeDomain = new TabPage("Time domain");
        private readonly TabPage m_tabFrequencyDomain = new TabPage("Frequency domain");

        /// <summary>
        /// Raised for every non-extended point; it stays null until the trend and compliance panels
        /// add their handlers in the constructor.
        /// </summary>
        private StaticMeasurementSelectedDelegate m_staticMeasurementSelected;
        // The lube panels read lube statuses, so they get lubrication points only.
        private StaticMeasurementSelectedDelegate m_lubeMeasurementSelected;
        /// <summary>
        /// Raised with the wave file of an extended point, only when a wave was found.
        /// </summary>
        private WavFileSelectedDelegate m_wavFileSelected;
        /// <summary>
        /// Raised only from LoadFrequencyDomain, with a fresh copy of the wave stream each time.
        /// </summary>
        private WavFileCopySelectedDelegate m_wavFileCopySelected;
        private CustomUIControls.FrequencyDomainPanel.FrequencyDomainPanel m_frequencyDomainPanel;

        /// <summary>
        /// The wave last loaded for the dynamic point, or null when none was found. The tab handler
        /// compares it by reference with m_frequencyWaveFile.
        /// </summary>
        private WaveFile m_waveFile;
        // The wave the frequency panel was given last.
        private WaveFile m_frequencyWaveFile;
        /// <summary>
        /// The wave's own MeasurementID when a wave was found, else the requested id. Reused when
        /// the point is reloaded after a settings change.
        /// </summary>
        private int? m_measurementId;
        /// <summary>
        /// The joined unit settings read at construction, compared later by
        /// CheckDefaultSettingsChanged.
        /// </summary>
        private string m_unitSettings;
        /// <summary>
        /// Set by StopThreadAndClose so that selections arriving during teardown are ignored.
        /// </summary>
        private bool m_closing;

        /// <summary>The static trend panel subscribes here too (redraw of its curves).</summary>
        public RefreshStaticTrendCurvesDelegate m_RefreshStaticTrendCurves;

        public LiveTileViewForm(List<MatrixLine> matrixLines, List<MeasurementNode> measurementNodes, UltraTree mainTree, Form mainForm, bool isFirstLevel)
        {
            m_measurementNodes = measurementNodes ?? new List<MeasurementNode>();
            m_mainTree = mainTree;
            m_mainForm = mainForm;
            m_isFirstLevel = isFirstLevel;
            // A snapshot of the units at opening time; a later difference triggers a full reload.
            m_unitSettings = ReadUnitSettings();

            Text = "Live tile view";
            m_split.Dock = DockStyle.Fill;
            // The matrix takes a third of the width once the form has its size.
            Load += (sender, e) => m_split.SplitterDistance = Math.Max(m_split.Panel1MinSize, m_split.Width / 3);
            m_matrixPanel.Dock = DockStyle.Fill;
            m_split.Panel1.Controls.Add(m_matrixPanel);
            m_tabs.Dock = DockStyle.Fill;
            m_tabs.TabPages.AddRange(new[] { m_tabStatic, m_tabCompliance, m_tabLubeBaseLine, m_tabLubeStatus, m_tabTimeDomain, m_tabFrequencyDomain });
            // The frequency tab shows the spectrum of the wave the time tab shows.
            m_tabs.SelectedIndexChanged += (sender, e) =>
            {
                // Reloads only when the time tab's wave differs from the one last sent here,
                // without any special FFT function. Returning to the tab with the same wave keeps
                // the panel's current spectrum.
                if (m_tabs.SelectedTab == m_tabFrequencyDomain && m_frequencyWaveFile != m_waveFile)
                    LoadFrequencyDomain(DomainGraphBusinessLogic.SpecialFFTFunction.None);
            };
            m_split.Panel2.Controls.Add(m_tabs);
            Controls.Add(m_split);

            // Each panel receives a field by ref so it can add its handler to the form's own
            // delegate. Trend and compliance share one delegate; both lube panels share another.
            AddPanel(m_tabStatic, new CustomUIControls.StaticTrendPanel.StaticTrendPanel(ref m_staticMeasurementSelected, this, m_matrixPanel));
            AddPanel(m_tabCompliance, new CustomUIControls.CompliancePanel.CompliancePanel(ref m_staticMeasurementSelected, this));
            AddPanel(m_tabLubeBaseLine, new CustomUIControls.LubeBaseLineTrendPanel.LubeBaseLineTrendPanel(ref m_lubeMeasurementSelected, m_matrixPanel));
            AddPanel(m_tabLubeStatus, new CustomUIControls.LubeStatusTrendPanel.LubeStatusTrendPanel(ref m_lubeMeasurementSelected, m_matrixPanel));
            CustomUIControls.TimeDomainPanel.TimeDomainPanel timeDomainPanel = new CustomUIControls.TimeDomainPanel.TimeDomainPanel(ref m_wavFileSelected, this);
            AddPanel(m_tabTimeDomain, timeDomainPanel);
            m_frequencyDomainPanel = new CustomUIControls.FrequencyDomainPanel.FrequencyDomainPanel(ref m_wavFileCopySelected, this);
            AddPanel(m_tabFrequencyDomain, m_frequencyDomainPanel);
            // Each tab gives its panel the whole page: full layout (toolbar and side column), not the widget.
            timeDomainPanel.ShowAsFull();
            m_frequencyDomainPanel.ShowAsFull();

            // DateOfLine supplies each line's date text.
            m_matrixPanel.SetMatrixLines(matrixLines, DateOfLine);
            // Clicks in the matrix take the same route as LoadDynamic, but without reselecting the
            // line.
            m_matrixPanel.MeasurementNodeSelected += (node, measurementId) => ShowMeasurementNode(node, measurementId);
        }

        /// <summary>The dynamic (wave) measurement point shown in the time/frequency panels.</summary>
        public MeasurementNode DynamicMeasurementNode { get; private set; }

        /// <summary>The static measurement point shown in the trend panels.</summary>
        public MeasurementNode StaticMeasurementNode { get; private set; }

        private static void AddPanel(TabPage page, Control panel)
        {
            panel.Dock = DockStyle.Fill;
            page.Controls.Add(panel);
        }

        /// <summary>
        /// Empty when the line has no reading, measurement or node, or when the stored date is
        /// DateTime.MinValue. Otherwise it is the general short date and time in the PC culture.
        /// </summary>
        private static string DateOfLine(MatrixLine line)
        {
            if (line.MeasurementId == null || line.Measurement == null || line.Measurement.NodeID == null)
                return string.Empty;
            DateTime measured = new MeasurementBusinessLogic(line.Measurement).RetrieveMeasurementDateTime(line.MeasurementId.Value);
            return measured == DateTime.MinValue ? string.Empty : string.Format(BLShared.PCCulture, "{0:g}", measured);
        }

        #region Loading
        /// <summary>Shows the first measurement point of the view.</summary>
        public void LoadDynamic(int count)
        {
            // An empty view shows nothing.
            if (m_measurementNodes.Count > 0)
                LoadDynamic(m_measurementNodes[0].NodeID, null, count);
        }

        /// <summary>
        /// Shows the measurement point nodeId and, for a dynamic point, the wave file of the reading
        /// measurementId (its last reading when null).
        /// </summary>
        public void LoadDynamic(int? nodeId, int? measurementId, int count)
        {
            // The view's own points are searched first; an unknown id is read from the database.
            // With a null id the node stays null, so the matrix selection changes but no panel is
            // updated.
            MeasurementNode node = m_measurementNodes.Find(n => n.NodeID == nodeId);
            if (node == null && nodeId != null)
                node = new NodeBusinessLogic().RetrieveCategory(nodeId.Value, true);
            m_matrixPanel.SelectLine(nodeId, measurementId);
            ShowMeasurementNode(node, measurementId);
        }

        private void ShowMeasurementNode(MeasurementNode node, int? measurementId)
        {
            // a closed view clears its matrix selection while it is disposed
            if (node == null || m_closing || Disposing)
                return;
            // IsExtended separates dynamic (wave) points from static ones.
            if (node.IsExtended)
            {
                MeasurementBusinessLogic measurementBusinessLogic = new MeasurementBusinessLogic(node);
                WaveFile waveFile = measurementId != null
                    ? measurementBusinessLogic.RetrieveMeasurementWaveFile(measurementId.Value)
                    : measurementBusinessLogic.RetrieveLastMeasurementWaveFile();
                // The point, wave and id are stored even when no wave was found. The time tab is
                // selected either way.
                DynamicMeasurementNode = node;
                m_waveFile = waveFile;
                m_measurementId = waveFile == null ? measurementId : waveFile.MeasurementID;
                if (waveFile != null && m_wavFileSelected != null)
                    m_wavFileSelected(waveFile, node);
                m_tabs.SelectedTab = m_tabTimeDomain;
            }
            else
            {
                StaticMeasurementNode = node;
                // Only a point with a CategoryDetail marked as lubrication counts as lube.
                bool lube = node.CategoryDetail != null && node.CategoryDetail.IsLubrication;
                if (m_staticMeasurementSelected != null)
                    m_staticMeasurementSelected(node);
                // Non-lube points send null, which the delegate treats as clearing the lube
                // panels.
                if (m_lubeMeasurementSelected != null)
                    m_lubeMeasurementSelected(lube ? node : null);
                m_tabs.SelectedTab = lube ? m_tabLubeBaseLine : m_tabStatic;
            }
        }

        private void LoadFrequencyDomain(DomainGraphBusinessLogic.SpecialFFTFunction specialFFTFunction)
        {
            // Nothing is sent without a wave, a dynamic point or a subscriber. m_frequencyWaveFile
            // is then left unchanged, so the next tab change tries again.
            if (m_waveFile == null || DynamicMeasurementNode == null || m_wavFileCopySelected == null)
                return;
            m_frequencyWaveFile = m_waveFile;
            // The frequency panel reads its own copy of the wave data.
            Stream copy = new MemoryStream();
            Stream source = m_waveFile.WaveFileStream;
            if (source != null)
            {
                // The source position is restored so the time panel's reading position is
                // untouched, and the copy is rewound so the frequency panel reads from the start.
                // With no source stream the copy stays empty.
                long position = source.Position;
                source.Position = 0;
                source.CopyTo(copy);
                source.Position = position;
                copy.Position = 0;
            }
            // Convert.ToInt32 turns a null measurement id into 0.
            m_wavFileCopySelected(copy, m_waveFile.FFTData, DynamicMeasurementNode, Convert.ToInt32(m_measurementId),
                Convert.ToInt32(m_waveFile.NumberOfSamples), specialFFTFunction, m_waveFile.WaveFileID);
            m_tabs.SelectedTab = m_tabFrequencyDomain;
        }
        #endregion

        #region Navigation between the panels
        /// <summary>
        /// Uncollapses the matrix side and gives it focus.
        /// </summary>
        public void BackToLiveTileView()
        {
            m_split.Panel1Collapsed = false;
            m_matrixPanel.Focus();
        }

        public void SwitchFromFrequencyDomainToTimeDomain()
        {
            m_tabs.SelectedTab = m_tabTimeDomain;
        }

        public void SwitchFromTimeDomainToFrequencyDomainUS()
        {
            LoadFrequencyDomain(DomainGraphBusinessLogic.SpecialFFTFunction.None);
        }

        /// <summary>
        /// Acceleration uses the plain FFT and then asks the panel for its acceleration view.
        /// </summary>
        public void SwitchFromTimeDomainToFrequencyDomainVibAcc()
        {
            LoadFrequencyDomain(DomainGraphBusinessLogic.SpecialFFTFunction.None);
            m_frequencyDomainPanel.LoadFrequencyDomainVibAcceleration();
        }

        public void SwitchFromTimeDomainToFrequencyDomainVibVelo()
        {
            // Velocity passes the VibrationVelocity FFT function before asking for the velocity
            // view.
            LoadFrequencyDomain(DomainGraphBusinessLogic.SpecialFFTFunction.VibrationVelocity);
            m_frequencyDomainPanel.LoadFrequencyDomainVibVelocity();
        }

        /// <summary>Adds an overlay spectrum panel as a tab of its own and shows it.</summary>
        public void AddOverlayFFTPanel(Control overlayPanel)
        {
            // Six fixed tabs come first, so the first overlay (six pages) is "Overlay 1" and the
            // next is "Overlay 2".
            TabPage page = new TabPage("Overlay " + (m_tabs.TabPages.Count - 5));
            AddPanel(page, overlayPanel);
            m_tabs.TabPages.Add(page);
            m_tabs.SelectedTab = page;
        }

        public void TurnOnFormLevelDoubleBuffering()
        {
            SetDoubleBuffering(true);
        }

        public void TurnOffFormLevelDoubleBuffering()
        {
            SetDoubleBuffering(false);
        }

        private void SetDoubleBuffering(bool on)
        {
            DoubleBuffered = on;
            // Sets both the property and the paint styles so the whole form paints through one
            // buffer.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, on);
        }
        #endregion

        #region Report images
        /// <summary>
        /// Saves the given panels, one below the other, as the report image of the reading.
        /// </summary>
        public void CaptureScreen(List<Control> controls, int? categoryId, int? measurementId, DateTime measurementDateTime, ReportImageTypes imageType)
        {
            // Null and zero-sized controls are skipped; if none remain, nothing is saved.
            List<Control> visible = controls.Where(c => c != null && c.Width > 0 && c.Height > 0).ToList();
            if (visible.Count == 0)
                return;
            // The image is as wide as the widest panel and as tall as all panels together. Panels
            // of 600x200 and 400x300 give 600x500, with the second drawn from top 200 and the area
            // to its right left empty.
            int width = visible.Max(c => c.Width);
            int height = visible.Sum(c => c.Height);
            using (Bitmap image = new Bitmap(width, height))
            {
                int top = 0;
                foreach (Control control in visible)
                {
                    using (Bitmap part = new Bitmap(control.Width, control.Height))
                    {
                        // DrawToBitmap renders each control into its own bitmap first, which is
                        // then drawn at the running top offset.
                        control.DrawToBitmap(part, new Rectangle(0, 0, control.Width, control.Height));
                        using (Graphics g = Graphics.FromImage(image))
                            g.DrawImage(part, 0, top);
                    }
                    top += control.Height;
                }
                new ReportDataAccess().SaveImage(categoryId, measurementId, measurementDateTime, imageType, image);
            }
        }

        public bool HasReportGraph(int? categoryId, int? measurementId, ReportImageTypes imageType)
        {
            return new ReportDataAccess().HasReportGraph(categoryId, measurementId, imageType);
        }

        public void RemoveImage(int? categoryId, int? measurementId, ReportImageTypes imageType)
        {
            new ReportDataAccess().RemoveImage(categoryId, measurementId, imageType);
        }
        #endregion

        /// <summary>
        /// Lets the user pick the RPM measurement point linked to a dynamic point.
        /// </summary>
        public MeasurementNode SelectRPMMeasurementPoint(int? categoryId, int? parentId)
        {
            // The dialog is disposed after use. The method returns null on cancel or when no RPM
            // point was chosen; otherwise the chosen point is read fresh.
            using (frmSelectRPMMeasurementPoint frm = new frmSelectRPMMeasurementPoint())
            {
                frm.SetTree(m_mainTree, categoryId, parentId);
                if (frm.ShowDialog(this) == DialogResult.OK && frm.SelectedRPMNodeId() != null)
                    return new NodeBusinessLogic().RetrieveCategory(frm.SelectedRPMNodeId().Value, true);
            }
            return null;
        }

        #region Settings changes
        private static string ReadUnitSettings()
        {
            SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
            // The order is acceleration, temperature, velocity, grease, joined as "a|b|c|d". Any
            // single change makes the string differ.
            return string.Join("|", new[]
            {
                sysConfig.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.AccelerationUnit),
                sysConfig.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.TemperatureUnit),
                sysConfig.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.VelocityUnit),
                sysConfig.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.GreaseUnit)
            });
        }

        /// <summary>Reloads the view when the units of the default settings changed.</summary>
        public void CheckDefaultSettingsChanged()
        {
            string units = ReadUnitSettings();
            if (units != m_unitSettings)
            {
                m_unitSettings = units;
                DefaultSettingsChanged();
            }
        }

        /// <summary>
        /// Rebuilds the matrix (values in the new units) and redraws the shown point.
        /// </summary>
        public void DefaultSettingsChanged()
        {
            // The matrix is rebuilt from the stored points with their alarm levels, and the static
            // trend panel redraws through its delegate with null.
            m_matrixPanel.SetMatrixLines(ReadingsMatrixBusinessLogic.GetMatrixLinesWithAlarmLevels(m_measurementNodes), DateOfLine);
            if (m_RefreshStaticTrendCurves != null)
                m_RefreshStaticTrendCurves(null);
            // The dynamic point is reloaded (same reading) only while a time or frequency tab is
            // shown. Otherwise the static point is reloaded if there is one.
            if (DynamicMeasurementNode != null && (m_tabs.SelectedTab == m_tabTimeDomain || m_tabs.SelectedTab == m_tabFrequencyDomain))
                ShowMeasurementNode(DynamicMeasurementNode, m_measurementId);
            else if (StaticMeasurementNode != null)
                ShowMeasurementNode(StaticMeasurementNode, null);
        }

        /// <summary>
        /// Reloads the dynamic point when its bearing or rotating speed was changed.
        /// </summary>
        public void CheckBearingSettingsChange(int? bearingId, double? rotatingSpeed)
        {
            if (DynamicMeasurementNode == null || DynamicMeasurementNode.CategoryDetail == null || DynamicMeasurementNode.NodeID == null)
                return;
            // A change in either the bearing id or the rotating speed counts.
            if (DynamicMeasurementNode.CategoryDetail.BearingFaultFreqID != bearingId
                || DynamicMeasurementNode.CategoryDetail.BearingRotatingSpeed != rotatingSpeed)
            {
                // The point is read fresh and replaces its entry in the view's list, so later
                // LoadDynamic calls find the new details. It is then shown again on the same
                // reading.
                MeasurementNode node = new NodeBusinessLogic().RetrieveCategory(DynamicMeasurementNode.NodeID.Value, true);
                int index = m_measurementNodes.FindIndex(n => n.NodeID == node.NodeID);
                if (index >= 0)
                    m_measurementNodes[index] = node;
                ShowMeasurementNode(node, m_measurementId);
            }
        }
        #endregion

        /// <summary>
        /// Stops the work of the view and closes it.
        /// </summary>
        public void StopThreadAndClose()
        {
            // Set first so that matrix selection events raised while closing are ignored by
            // ShowMeasurementNode.
            m_closing = true;
            m_frequencyDomainPanel.StopChartThread();
            foreach (TabPage page in m_tabs.TabPages)
            {
                foreach (Control control in page.Controls)
                {
                    // Only time-domain panels placed directly on a tab page are stopped.
                    CustomUIControls.TimeDomainPanel.TimeDomainPanel timeDomainPanel = control as CustomUIControls.TimeDomainPanel.TimeDomainPanel;
                    if (timeDomainPanel != null)
                        timeDomainPanel.StopLoading();
                }
            }
            Close();
        }
    }
}
