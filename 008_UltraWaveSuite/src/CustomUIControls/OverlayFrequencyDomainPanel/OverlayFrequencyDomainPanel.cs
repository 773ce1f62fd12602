/*
 * Builds one chart of several spectra at once. The caller's spectrum, already in the panel's
 * units, is the first curve. Each wave file passed in is turned into a spectrum by FFTMeasurement,
 * corrected for the window's coherent gain and reduced to RMS, then converted to velocity or
 * acceleration units unless the reading is ultrasonic. Frequencies are shown in Hz or CPM,
 * following the sensor frequency unit. All curves go into one Pesgo chart as subsets padded to a
 * common point count, with a Y scale running from zero to 15% above the largest amplitude seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using UltraWave_Suite.DomainGraphs;
using UltraWave_Suite.LiveTileView;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.SystemConfig;

namespace UltraWave_Suite.CustomUIControls.OverlayFrequencyDomainPanel
{
    /// <summary>
    /// The spectrum of a reading with the spectra of other readings drawn over it, one curve per
    /// reading, in the units of the panel it was opened from.
    /// </summary>
    public class OverlayFrequencyDomainPanel : UserControl
    {
        private readonly Pesgo pesgo1 = new Pesgo();
        private readonly LiveTileViewForm m_lifeTileViewForm;

        public OverlayFrequencyDomainPanel(LiveTileViewForm liveTileViewForm)
        {
            m_lifeTileViewForm = liveTileViewForm;
            pesgo1.Dock = DockStyle.Fill;
            Controls.Add(pesgo1);
        }

        /// <summary>
        /// Draws the shown spectrum (x, y) and the spectrum of each wave file, on the shown one's
        /// scale: RMS line amplitudes corrected by the coherent gain of the settings' FFT window.
        /// </summary>
        public void CreateOverlayChart(List<float> x, List<float> y, List<WaveFile> waveFiles, int samplerate, MeasurementNode measurementNode,
            int measurementId, DomainGraphBusinessLogic.SpecialFFTFunction specialFFTFunction, double maxY)
        {
            // The lists are copied, so padding and charting never touch the caller's data. Subset
            // 0 is the shown spectrum, labelled with measurementId.
            List<List<float>> xs = new List<List<float>> { new List<float>(x) };
            List<List<float>> ys = new List<List<float>> { new List<float>(y) };
            List<string> labels = new List<string> { measurementId.ToString() };
            bool accelero = measurementNode.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended;
            bool cpm = SensorBusinessLogic.FrequencyUnitEnum() == (int)SensorBusinessLogic.FrequencyUnits.CPM;
            MeasurementBusinessLogic measurementBL = new MeasurementBusinessLogic(measurementNode);
            string window = SysConfigBusinessLogic.RetrieveFFTWindowType();
            // Waves with no stream are skipped, so they add no subset and no label.
            foreach (WaveFile waveFile in waveFiles.Where(w => w != null && w.WaveFileStream != null))
            {
                double? sensitivity = waveFile.MeasurementID.HasValue ? measurementBL.RetrieveSensitivity(waveFile.MeasurementID.Value) : null;
                FFTMeasurement fft = new FFTMeasurement();
                // Rewinds the stream so the FFT reads from its start, even if the stream was read
                // before.
                waveFile.WaveFileStream.Position = 0;
                fft.BuildFFT(waveFile.WaveFileStream, accelero, Convert.ToDouble(sensitivity), !sensitivity.HasValue);
                // Skipping here, before anything is added, keeps xs, ys and labels the same length
                // and in step.
                if (fft.DataDouble == null)
                    continue;
                List<float> fx = new List<float>(), fy = new List<float>();
                double cpg = Enumerable.Range(0, fft.DataDouble.Length).Average(i => FFTMeasurement.GetWindowwValue(window, fft.DataDouble.Length, i));
                for (int i = 0; i < fft.DataDouble.Length; i++)
                {
                    double frequencyHz = i * fft.Pointsec;
                    // Example: a line of 0.5 under a window with coherent gain 0.5 becomes 1.0,
                    // and after dividing by √2 it is about 0.707 RMS.
                    double amplitude = fft.DataDouble[i] / (cpg == 0 ? 1 : cpg) / Math.Sqrt(2);
                    if (!measurementNode.IsUltraSonic)
                    {
                        // For velocity, the amplitude is scaled by 9806.7 and divided by 2πf. At
                        // 100 Hz an amplitude of 1 gives 9806.7 / 628.3 ≈ 15.61 before
                        // ConvertVelocityValue. The DC bin is set to 0, which avoids dividing by
                        // zero.
                        amplitude = specialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.VibrationVelocity
                            ? (frequencyHz > 0 ? MeasurementBusinessLogic.ConvertVelocityValue(amplitude * 9806.7 / (2 * Math.PI * frequencyHz), false) : 0)
                            : MeasurementBusinessLogic.ConvertAccelerationValue(amplitude, false);
                    }
                    fx.Add((float)(cpm ? frequencyHz * 60 : frequencyHz));
                    fy.Add((float)amplitude);
                    // maxY starts from the caller's value and only grows, so the scale fits every
                    // curve.
                    maxY = Math.Max(maxY, amplitude);
                }
                xs.Add(fx);
                ys.Add(fy);
                labels.Add(waveFile.MeasurementID.ToString());
            }

            // The chart needs one point count for all subsets, so the longest spectrum sets it.
            int points = xs.Max(l => l.Count);
            pesgo1.PeData.Subsets = xs.Count;
            pesgo1.PeData.Points = points;
            for (int s = 0; s < xs.Count; s++)
            {
                pesgo1.PeString.SubsetLabels[s] = labels[s];
                for (int p = 0; p < points; p++)
                {
                    // Shorter spectra repeat their last point so every subset has the same count.
                    int i = Math.Min(p, xs[s].Count - 1);
                    // An empty spectrum gives i = -1, and its points are filled with zeros.
                    pesgo1.PeData.X[s, p] = i < 0 ? 0 : xs[s][i];
                    pesgo1.PeData.Y[s, p] = i < 0 ? 0 : ys[s][i];
                }
            }
            pesgo1.PeString.XAxisLabel = SensorBusinessLogic.FrequencyUnit();
            pesgo1.PeGrid.Configure.ManualScaleControlY = Gigasoft.ProEssentials.Enums.ManualScaleControl.MinMax;
            pesgo1.PeGrid.Configure.ManualMinY = 0;
            // Adds 15% headroom: a peak of 2.0 gives an axis maximum of 2.3.
            pesgo1.PeGrid.Configure.ManualMaxY = maxY * 1.15;
            pesgo1.PeLegend.Show = true;
            // Rebuilds the chart image from the data set above; Refresh then repaints the control.
            pesgo1.PeFunction.ReinitializeResetImage();
            pesgo1.Refresh();
        }
    }
}
