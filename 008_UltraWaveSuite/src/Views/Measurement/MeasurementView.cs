using System.Collections.Generic;

namespace UltraWave_Suite.Views.Measurement
{
    /// <summary>
    /// The readings of one measurement point, one list per kind of reading (the bands of the
    /// measurement grid). Only the list that fits the point's sensor group is filled.
    /// </summary>
    public class MeasurementView
    {
        public MeasurementView() { }

        public int? CategoryID { get; set; }
        public string CategoryName { get; set; }
        public List<HumidityFullMeasureView> BasicFullHumidityViewList { get; set; } = new List<HumidityFullMeasureView>();
        public List<BasicFullMeasureView> BasicFullMeasureViewList { get; set; } = new List<BasicFullMeasureView>();
        public List<ExtMeasureView> ExtMeasureViewList { get; set; } = new List<ExtMeasureView>();
        public List<AcceleroStaticFullMeasureView> BasicFullAcceleroViewList { get; set; } = new List<AcceleroStaticFullMeasureView>();
        public List<AcceleroDynamicMeasureView> AcceleroDynamicMeasureViewList { get; set; } = new List<AcceleroDynamicMeasureView>();
        public List<RPMFullMeasureView> RPMFullViewList { get; set; } = new List<RPMFullMeasureView>();
        public List<MFLFullMeasureView> MFLFullViewList { get; set; } = new List<MFLFullMeasureView>();
        public List<TemperatureFullMeasureView> TemperatureFullViewList { get; set; } = new List<TemperatureFullMeasureView>();
        public List<LubeStaticFullMeasureView> LubeStaticFullMeasureViewList { get; set; } = new List<LubeStaticFullMeasureView>();
        public List<LubeExtendMeasureView> LubeExtendMeasureViewList { get; set; } = new List<LubeExtendMeasureView>();
    }
}
