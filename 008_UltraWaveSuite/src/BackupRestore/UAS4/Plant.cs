/*
 * A plant at the root of the UAS4 tree, turned into a Location-typed database node.
 */
namespace UltraWave_Suite.BackupRestore.UAS4
{
  using System;
  using UltraWave_Suite.Node;

  public class Plant : TreeNode
  {

      /// <summary>
      /// Hides the base method instead of overriding it, and leaves _UAS3Node unset. A null sort
      /// order becomes 0 through Convert.ToInt32.
      /// </summary>
      public DatabaseNode CreateUAS3Node()
      {
          NodeBusinessLogic _NodeBusinessLogic = new NodeBusinessLogic();
          DatabaseNode node = new DatabaseNode
          {
              m_guid = System.Guid.Parse(tagid),
              NodeName = name,
              TreeNodeType340 = NodeBusinessLogic.TreeNodeTypes340.Location,
              NodeOrder = Convert.ToInt32(this.GetSortOrder),               // node order
              DatabaseIcon = _NodeBusinessLogic.RetrieveDatabaseIcon(),
              SDT340 = true
          };
          return node;
      }
  }
}
