/*
 * Tree element type that adds nothing to TreeNode but an empty constructor.
 */
namespace UltraWave_Suite.BackupRestore.UAS4
{
  using UltraWave_Suite.Node;
  
  public class PointOfMeasure : TreeNode
  {   
    public PointOfMeasure()
    {
    }
  }
}
