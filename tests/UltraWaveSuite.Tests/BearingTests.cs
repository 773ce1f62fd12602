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

        // A fault frequency bearing opened for editing keeps its manufacturer in the box (the list of manufacturers
        // is bound on load), so saving it does not move it to the first manufacturer of the list.
        [Fact]
        public void FaultFrequencyBearing_OpenedForEditing_KeepsItsManufacturer()
        {
            var manager = new BearingBusinessLogic();
            var bearings = new List<Bearing>();
            foreach (string manufacturer in new[] { "AAA-HT", "ZZZ-HT" })
            {
                var b = new Bearing(UltraWave_Suite.Base_Classes.BLShared.BearingStatusEnum.bsCustom, BearingBusinessLogic.BearingType.btFaultFrequency)
                    { Manufacturer = manufacturer, Reference = "HT-6205", BPFI = 5.42, BPFO = 3.58, BSF = 2.36, FTF = 0.4 };
                b.BearingID = manager.SaveUserBearing(b);
                bearings.Add(b);
            }
            BearingBusinessLogic.RefreshBearingListCache();
            try
            {
                using (var edit = new frmBearingFaultFreqEdit(bearings[1]))
                {
                    edit.Show();
                    Assert.Equal("ZZZ-HT", edit.Controls.Find("cbManufacturer", true)[0].Text);
                    Assert.Equal("ZZZ-HT", edit.GetBearing().Manufacturer);
                }
            }
            finally
            {
                foreach (var b in bearings) manager.DeleteBearing(b);
                BearingBusinessLogic.RefreshBearingListCache();
            }
        }
    }
}
