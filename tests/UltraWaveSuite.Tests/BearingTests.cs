using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UltraWave_Suite.Bearing;
using UltraWave_Suite.Sensor;
using Xunit;

namespace UltraWaveSuite.Tests
{
    [Collection("Database")]
    public class BearingTests
    {
        class Tolerance : IEqualityComparer<double>
        {
            public bool Equals(double x, double y) => Math.Abs(x - y) < 1e-9;
            public int GetHashCode(double x) => 0;
        }

        // The bearing calculator gives the textbook fault orders of a bearing's geometry, and the bearing puts
        // them at the shaft speed in the frequency-domain graph (Hz, or CPM when that is the frequency unit).
        [Fact]
        public void BearingCalculator_GivesTheTextbookFaultFrequencies()
        {
            const double pd = 39.04, bd = 7.94, angle = 15;
            const int z = 9;
            using (var frm = new frmBearingCalculator())
            {
                foreach (var input in new[] { Tuple.Create("nuPD", pd), Tuple.Create("nuBD", bd), Tuple.Create("nuZ", (double)z), Tuple.Create("nuAngle", angle) })
                    ((NumericUpDown)frm.Controls.Find(input.Item1, true)[0]).Value = (decimal)input.Item2;

                double r = bd / pd * Math.Cos(angle * Math.PI / 180);
                Assert.Equal(Math.Round(z / 2.0 * (1 + r), 2), frm.BPFI);
                Assert.Equal(Math.Round(z / 2.0 * (1 - r), 2), frm.BPFO);
                Assert.Equal(Math.Round(pd / (2 * bd) * (1 - r * r), 2), frm.BSF);
                Assert.Equal(Math.Round((1 - r) / 2, 2), frm.FTF);

                var bearing = new Bearing { BPFO = frm.BPFO.Value, BSF = frm.BSF.Value };
                var bpfo = bearing.GetBPFOCursors(0, 1800, 2, true, "");
                Assert.Equal(new[] { frm.BPFO.Value * 30, frm.BPFO.Value * 60 }, bpfo, new Tolerance());
                Assert.Equal(new[] { frm.BSF.Value * 1800 }, bearing.GetBSFCursors(0, 1800, 1, true, ((int)SensorBusinessLogic.FrequencyUnits.CPM).ToString()), new Tolerance());
            }
        }
    }
}
