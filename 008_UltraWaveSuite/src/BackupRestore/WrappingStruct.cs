/*
 * Holds one public TreeStructure field inside a value type.
 */
namespace UltraWave_Suite.BackupRestore
{
    public struct WrappingStruct
    {
        public TreeStructure _TreeStructure;
    }

}
