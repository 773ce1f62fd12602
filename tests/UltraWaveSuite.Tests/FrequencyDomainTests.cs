using System;
using System.Linq;
using UltraWave_Suite.Measurement;
using Xunit;

namespace UltraWaveSuite.Tests
{
    [Collection("Database")]  // its panel test opens controls: not beside the other window tests on another thread
    public class FrequencyDomainTests
    {
        // The spectrum that FFTMeasurement.BuildFFT hands to the frequency-domain panel, of samples windowed
        // with the settings' window: the peak lies at the sine's frequency (bin spacing SampleRate / samples), and its
        // height over the window's mean (the panel's coherent gain, Make_CPG_and_ENBW_Coef) is the sine's amplitude.
        [Theory]
        [InlineData("RECTANGLE", 1.0)]
        [InlineData("HANNING", 0.5)]
        [InlineData("RAISED_SIN", 1.0)]
        [InlineData("TRIANGLE", 0.5)]
        public void FftC2C_WindowedSine_PeaksAtItsFrequencyWithItsAmplitude(string window, double coherentGain)
        {
            const int rate = 8000, n = 4096;
            const double frequency = 1250, amplitude = 2.5;
            double[] w = Enumerable.Range(0, n).Select(i => FFTMeasurement.GetWindowwValue(window, n, i)).ToArray();
            double[] x = Enumerable.Range(0, n).Select(i => amplitude * Math.Sin(2 * Math.PI * frequency * i / rate) * w[i]).ToArray();

            double[] spectrum = FFTMeasurement.FftC2C(x, true);

            Assert.Equal(n / 2, spectrum.Length);
            int peak = Array.IndexOf(spectrum, spectrum.Max());
            Assert.Equal(frequency, peak * (double)rate / n, 0);
            Assert.Equal(coherentGain, w.Average(), 3);
            Assert.Equal(amplitude, spectrum[peak] / w.Average(), 2);
        }

        // A marker or cursor position typed that is not a number (a slip on the keyboard) gives the box back its
        // value when it is committed (Leave), instead of throwing out of the handler.
        [Fact]
        public void CursorBoxes_NotANumberTyped_KeepTheirValue()
        {
            using (var panel = new UltraWave_Suite.CustomUIControls.FrequencyDomainPanel.FrequencyDomainPanel((UltraWave_Suite.LiveTileView.LiveTileViewForm)null))
            {
                foreach (var box in new[] { "textBox_marker1_value", "textBox_delta1_value", "textBox_periodicCursor1_value", "textBox_deltaCursor_deltaF_value", "textBox_periodicCursor_deltaF_value" })
                {
                    var text = (System.Windows.Forms.TextBox)panel.GetType().GetField(box.EndsWith("deltaF_value") ? box : box + "X", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(panel);
                    text.Text = "125";
                    MeasurementTests.Call(panel, box + "_Enter", text, EventArgs.Empty);
                    text.Text = "12,5x";
                    MeasurementTests.Call(panel, box + "_Leave", text, EventArgs.Empty);
                    Assert.Equal("125", text.Text);
                }
            }
        }
    }
}
