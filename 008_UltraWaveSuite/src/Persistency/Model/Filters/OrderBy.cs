namespace UltraWave_Suite.Persistency.Model.Filters
{
    /// <summary>
    /// Sort orders the node mappers know.
    /// </summary>
    public enum OrderBy
    {
        node_id,
        node_order,
        node_id_and_node_order
    }
}
