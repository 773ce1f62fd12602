namespace UltraWave_Suite.Node
{
    /// <summary>
    /// Told the number of nodes written so far while a tree is inserted or updated.
    /// </summary>
    public delegate void NodeInsertUpdateCounter(int Counter);
}
