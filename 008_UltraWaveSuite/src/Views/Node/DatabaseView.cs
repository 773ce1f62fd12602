namespace UltraWave_Suite.Views.Node
{
    /// <summary>
    /// A data folder's database as the data-folder lists show it: its root node id and name.
    /// </summary>
    public class DatabaseView
    {
        public int? DatabaseID { get; set; }
        public string DatabaseName { get; set; } = string.Empty;

        public override string ToString()
        {
            return DatabaseName;
        }
    }
}
