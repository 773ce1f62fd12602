namespace UltraWave_Suite.Database
{
    public partial class DataAccess
    {
        /// <summary>
        /// Runs a statement outside any transaction (the mappers' short form).
        /// </summary>
        public bool ExecuteNonQuery(string ExecuteSQL)
        {
            return ExecuteNonQuery(ExecuteSQL, false);
        }
    }
}
