using System.Reflection;
using System.Resources;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Node
{
    /// <summary>
    /// Settings of a measurement point (category): one row of tbl_mast_categorydetail, with its
    /// sensor.
    /// </summary>
    public class CategoryDetail
    {
        /// <summary>
        /// Settings kept by "copy settings" in the category forms, for "paste settings".
        /// </summary>
        public static CategoryDetail CategoryDetailCopy { get; set; }

        /// <summary>node_id: the id of the category node.</summary>
        public int? CategoryID { get; set; }
        /// <summary>det_id.</summary>
        public int? DetailID { get; set; }
        /// <summary>soft_id, as the sensor it names.</summary>
        public Sensor.Sensor CategorySensor { get; set; }
        public int? CategoryIntervel { get; set; }
        public NodeBusinessLogic.CategoryIntervels IntervelType { get; set; } = NodeBusinessLogic.CategoryIntervels.None;
        public double? Emissivity { get; set; }
        public int? Filter_mk1 { get; set; }
        public int? Mixer_mk1 { get; set; }
        public int? Filter_mk2 { get; set; }
        public int? Mixer_mk2 { get; set; }
        public int? Recordtime { get; set; }
        public int? Samplerate { get; set; }
        public int? Sensivity { get; set; }
        public int? Volume { get; set; }
        public int? GreaseId { get; set; }
        public int? MaxGreaseQty { get; set; }
        public int? MaxGreaseShot { get; set; }
        /// <summary>bearing_lube_id: bearing of a lubrication point.</summary>
        public int? BearingID { get; set; }
        public double? BearingRotatingSpeed { get; set; }
        public int? Replenishment { get; set; }
        public int? NbShotStep1 { get; set; }
        public int? NbShotStep2 { get; set; }
        public int? NbShotOtherStep { get; set; }
        public int? ChurningTime { get; set; }
        public int? GreaseGunId { get; set; }
        /// <summary>bearing_ff_id: bearing whose fault frequencies the spectrum shows.</summary>
        public int? BearingFaultFreqID { get; set; }
        public bool OpenEnd { get; set; }
        public int LubeSaveSignalMode { get; set; }

        /// <summary>
        /// True when the point's sensor is a lubrication sensor.
        /// </summary>
        public bool IsLubrication
        {
            get { return CategorySensor != null && CategorySensor.IsLubrication; }
        }

        /// <summary>
        /// A lubrication point lacks its grease, grease gun or bearing.
        /// </summary>
        public bool IsLubeSettingsUndefined
        {
            get { return IsLubrication && (GreaseId == null || GreaseGunId == null || BearingID == null); }
        }

        /// <summary>
        /// Fills the settings left empty with the values the data folder uses for the sensor: the
        /// acquisition time, the MK2 filter by sensor (as the 2014 column update sets it) and the
        /// MK2 mixer from the MK1 mixer.
        /// </summary>
        public void SetDefaultValuesIfNeeded()
        {
            if (Recordtime == null)
                Recordtime = 5;

            if (CategorySensor == null)
                return;

            if (Filter_mk2 == null)
            {
                switch (CategorySensor.SoftID)
                {
                    case "0x020A": case "0x030A": case "0x0208": case "0x0308": case "0x0211": case "0x0311": case "0x0411":
                        Filter_mk2 = 219;
                        break;
                    case "0x0203": case "0x0303": case "0x0202": case "0x0302": case "0x0204": case "0x0304": case "0x0205": case "0x0305":
                    case "0x0201": case "0x0301": case "0x020C": case "0x030C": case "0x020E": case "0x030E": case "0x020F": case "0x030F":
                    case "0x0210": case "0x0310": case "0x020D": case "0x030D":
                        Filter_mk2 = 218;
                        break;
                    case "0x0C01": case "0x0E01":
                        Filter_mk2 = 214;
                        break;
                    case "0x0C02": case "0x0E02":
                        Filter_mk2 = 215;
                        break;
                }
            }

            if (Mixer_mk2 == null && CategorySensor.SoftID != "0x020B" && CategorySensor.SoftID != "0x030B")
            {
                if (Mixer_mk1 == 1)
                    Mixer_mk2 = 0;
                else if (Mixer_mk1 == 2)
                    Mixer_mk2 = 2;
            }
        }

        /// <summary>
        /// One tooltip line: "Interval: 2 Days", or "Interval: -" when none is set.
        /// </summary>
        public string IntervalToString()
        {
            ResourceManager resMan = new ResourceManager("UltraWave_Suite.Node.NodeStrings", Assembly.GetExecutingAssembly());
            string unit = null;

            switch (IntervelType)
            {
                case NodeBusinessLogic.CategoryIntervels.Hour: unit = "String77"; break;
                case NodeBusinessLogic.CategoryIntervels.Day: unit = "String78"; break;
                case NodeBusinessLogic.CategoryIntervels.Week: unit = "String79"; break;
                case NodeBusinessLogic.CategoryIntervels.Month: unit = "String80"; break;
            }

            string label = resMan.GetString("z_Interval", BLShared.CurrentUICulture);

            if (CategoryIntervel == null || unit == null)
                return string.Format("{0}: -\n", label);

            return string.Format("{0}: {1} {2}\n", label, CategoryIntervel.Value, resMan.GetString(unit, BLShared.CurrentUICulture));
        }

        public override string ToString()
        {
            return string.Format("category = {0} detail = {1} soft_id = {2} interval = {3} {4} recordtime = {5} samplerate = {6}",
                CategoryID, DetailID, CategorySensor == null ? string.Empty : CategorySensor.SoftID,
                CategoryIntervel, IntervelType, Recordtime, Samplerate);
        }
    }
}
