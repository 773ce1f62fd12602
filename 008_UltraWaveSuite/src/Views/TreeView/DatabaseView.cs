using UltraWave_Suite.SystemImage;

namespace UltraWave_Suite.Views.TreeView
{
    /// <summary>
    /// The shown tree's entry for a data folder's root (database) node.
    /// </summary>
    public class DatabaseView : NodeBaseView
    {
        public SysImage DatabaseIcon { get; set; }
    }
}
