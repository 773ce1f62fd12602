using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.Filters
{
    /// <summary>
    /// A filter setting of the instrument: its code (stored in the category and the readings) and
    /// the name shown in the lists.
    /// </summary>
    public class Filter
    {
        public int p_FilterOrder { get; set; }
        public string p_FilterName { get; set; }

        public override string ToString()
        {
            return p_FilterName;
        }
    }

    /// <summary>
    /// The filter settings of the SDT340 sensors, taken from the sensor settings table
    /// (SensorsParameters340BusinessLogic): ultrasound filters per sample rate and the
    /// accelerometer frequency bands.
    /// </summary>
    public class FilterBusinessLogic
    {
        /// <summary>Ultrasound filters (sensor types 1 to 4) available at this sample rate.</summary>
        public List<Filter> GetFilterUS(int sampleRate)
        {
            return ToFilters(SensorsParameters340BusinessLogic.GetSensorsParametersList()
                .Where(p => p.SoftIdType >= 1 && p.SoftIdType <= 4 && p.SampleRate == sampleRate));
        }

        /// <summary>Frequency bands of the accelerometers (sensor types 11 to 16).</summary>
        public List<Filter> GetFilterListVibration()
        {
            return ToFilters(SensorsParameters340BusinessLogic.GetSensorsParametersList()
                .Where(p => p.SoftIdType >= 11 && p.SoftIdType <= 16));
        }

        /// <summary>
        /// The name of the filter code used at this sample rate; the code itself when the table
        /// has no such filter.
        /// </summary>
        public static string GetFilterDisplayValue(int filter, int sampleRate)
        {
            SensorsParameters340 row = SensorsParameters340BusinessLogic.GetSensorsParametersList()
                .FirstOrDefault(p => p.Filter != null && p.SampleRate == sampleRate && (p.Filter == filter || p.RawFilter == filter));
            return row == null ? filter.ToString() : FilterName(row);
        }

        private static List<Filter> ToFilters(IEnumerable<SensorsParameters340> rows)
        {
            List<Filter> filters = new List<Filter>();
            foreach (SensorsParameters340 row in rows.Where(p => p.Filter != null))
            {
                if (!filters.Exists(f => f.p_FilterOrder == row.Filter.Value))
                    filters.Add(new Filter { p_FilterOrder = row.Filter.Value, p_FilterName = FilterName(row) });
            }
            return filters.OrderBy(f => f.p_FilterOrder).ToList();
        }

        /// <summary>
        /// Accelerometer rows name their band in the configuration name ("RW10.1k" is 10 Hz to
        /// 1 kHz); other rows show their display code.
        /// </summary>
        private static string FilterName(SensorsParameters340 row)
        {
            Match band = Regex.Match(row.ConfigName ?? string.Empty, @"RW(\d+)\.(\d+)k");
            if (row.SoftIdType >= 11 && row.SoftIdType <= 16 && band.Success)
                return band.Groups[1].Value + " Hz - " + band.Groups[2].Value + " kHz";
            return (row.FilterDisplay ?? row.Filter).ToString();
        }
    }
}
