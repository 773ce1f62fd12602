using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using UltraWave_Suite.DomainGraphs;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.SystemConfig;

namespace UltraWave_Suite.CustomUIControls.FrequencyDomainPanel
{
    /// <summary>
    /// Marker rows of the marker panel (the value ShowMarkerValue takes).
    /// </summary>
    public enum MarkerOneValue
    {
        M1_cpm = 1,
        M2_cpm = 2
    }

    /// <summary>
    /// The spectrum of the panel: from the FFT amplitudes of the reading to the plotted points
    /// (frequency in Hz or CPM, amplitude in the unit of the settings) and the ten highest peaks.
    /// </summary>
    public partial class FrequencyDomainPanel
    {
        /// <summary>
        /// Coherent power gain (mean of the window) and equivalent noise bandwidth of the FFT
        /// window of the settings, over the samples of the reading.
        /// </summary>
        private void Make_CPG_and_ENBW_Coef()
        {
            sWindowType = SysConfigBusinessLogic.RetrieveFFTWindowType();
            int samples = Math.Max(2, m_numberOfSamples > 0 ? m_numberOfSamples : 1024);
            fWindow = new double[samples];
            double sum = 0, sumSquares = 0;
            for (int i = 0; i < samples; i++)
            {
                fWindow[i] = FFTMeasurement.GetWindowwValue(sWindowType, samples, i);
                sum += fWindow[i];
                sumSquares += fWindow[i] * fWindow[i];
            }
            m_cpgCoef = sum / samples;
            if (m_cpgCoef == 0)
                m_cpgCoef = 1;
            m_enbwCoef = sum == 0 ? 1 : samples * sumSquares / (sum * sum);
        }

        /// <summary>
        /// Fills the plotted points from the FFT amplitudes (one per bin of width pointsec) and
        /// the highest peaks; returns the largest amplitude. Vibration spectra are shown in the
        /// acceleration unit, or as velocity (a / 2πf) for the velocity function.
        /// </summary>
        private double PostFFT(double[] spectrum, object velocityUnitType, object accelerationUnitType, object frequencyUnitType,
            object velocityUnitValue, object accelerationUnitValue, object specialFFTFunction)
        {
            double maxY = 0;
            if (spectrum == null)
                return maxY;
            bool vibration = !m_dynamicMeasurementNode.IsUltraSonic;
            bool velocity = (DomainGraphBusinessLogic.SpecialFFTFunction)specialFFTFunction == DomainGraphBusinessLogic.SpecialFFTFunction.VibrationVelocity;
            for (int i = 0; i < spectrum.Length; i++)
            {
                double frequency = i * pointsec;
                double frequencyHz = frequency / m_FrequencyUnitCoef;
                // RMS amplitude of the line (FftC2C gives its peak): the band RMS between the delta
                // cursors, sqrt(ΣA²/ENBW), sums these.
                double amplitude = spectrum[i] / m_cpgCoef / Math.Sqrt(2);
                if (vibration)
                {
                    if (velocity)
                        amplitude = frequencyHz > 0 ? MeasurementBusinessLogic.ConvertVelocityValue(amplitude * 9806.7 / (2 * Math.PI * frequencyHz), false) : 0;
                    else
                        amplitude = MeasurementBusinessLogic.ConvertAccelerationValue(amplitude, false);
                }
                MyXData.Add((float)frequency);
                MyYData.Add((float)amplitude);
                if (amplitude > maxY)
                    maxY = amplitude;
            }

            // The highest local maxima, strongest first; unused rows stay at zero.
            List<PointF> peaks = new List<PointF>();
            for (int i = 1; i < MyYData.Count - 1; i++)
            {
                if (MyYData[i] > 0 && MyYData[i] >= MyYData[i - 1] && MyYData[i] > MyYData[i + 1])
                    peaks.Add(new PointF(MyXData[i], MyYData[i]));
            }
            PointF[] highest = peaks.OrderByDescending(p => p.Y).Take(m_highestPeaksInAllSamplesArray.Length).ToArray();
            for (int i = 0; i < m_highestPeaksInAllSamplesArray.Length; i++)
                m_highestPeaksInAllSamplesArray[i] = i < highest.Length ? highest[i] : new PointF(0, 0);
            return maxY;
        }

        /// <summary>Interleaved complex samples (imaginary parts zero) for the FFT calls.</summary>
        private static double[] ToComplex(double[] real)
        {
            double[] complex = new double[real.Length * 2];
            for (int i = 0; i < real.Length; i++)
                complex[2 * i] = real[i];
            return complex;
        }
    }
}
