namespace UltraWave_Suite.Views.Node
{
    /// <summary>
    /// One line of the to-do list: a measurement point that is due, missed or never measured.
    /// </summary>
    public class ToDoListView
    {
        public int? CategoryID { get; set; }
        /// <summary>Names of the nodes from the data folder down to the point.</summary>
        public string CategoryPath { get; set; } = string.Empty;
        public string LastDate { get; set; } = string.Empty;
        public string NextDate { get; set; } = string.Empty;
        public bool MissedMeasurement { get; set; }
        public bool NeverMeasured { get; set; }
    }
}
