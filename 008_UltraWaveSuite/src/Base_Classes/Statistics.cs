namespace UltraWave_Suite.Base_Classes
{
    /// <summary>
    /// Counts what a restore or merge of a data folder added; the restore methods increase the
    /// counters and the forms report them afterwards.
    /// </summary>
    public class Statistics
    {
        public int NewMeasurements { get; set; }
        public int NewAlarms { get; set; }
        public int NewOperators { get; set; }
        public int NewSurveys { get; set; }
        public int NewCategories { get; set; }
        public int NewGreaseTypes { get; set; }
        public int NewBearingTypes { get; set; }

        /// <summary>
        /// Names of the nodes the restore deleted, comma separated.
        /// </summary>
        public string DeletedNodeNames { get; set; } = string.Empty;
    }
}
