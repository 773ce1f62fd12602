/*
 * Models a database entry in the node tree. It fixes the node's tree, 340-tree and child types,
 * records whether the current data folder is an SDT340 one, and carries per-database lists of
 * operators, SDT170 and SDT270 surveys, greases, grease guns and bearings. The lists start empty
 * and are exposed by reference, so callers fill and edit them in place.
 */
#region Using Directives
using System.Collections.Generic;
using System.Windows.Forms;


using UltraWave_Suite.Base_Classes;
using UltraWave_Suite;
#endregion

namespace UltraWave_Suite.Node
{
  public class DatabaseNode : NodeBase
  {
    #region Private Variables
    private SystemImage.SysImage _DatabaseIcon                                   = null;
    private bool                 _SDT340                                         = false;
    private List<Operator.Operator>               _Operators                     = new List<Operator.Operator>();
    private List<SurveyList.SurveyList>               _SDT170Surveys             = new List<SurveyList.SurveyList>();
    private List<SurveyList.SurveyList>               _SDT270Surveys             = new List<SurveyList.SurveyList>();
    private List<Grease.Grease>         _GreaseList             = new List<Grease.Grease>();
    private List<GreaseGun.GreaseGun>                   _GreaseGunList                 = new List<GreaseGun.GreaseGun>();   
    private List<Bearing.Bearing>                 _BearingList                   = new List<Bearing.Bearing>();
    private string _AmountGreaseHalfStroke = string.Empty;
    #endregion
 
    #region Construction
    public DatabaseNode()
    {
      TreeNodeType   = NodeBusinessLogic.TreeNodeTypes.Database;
      TreeNodeType340 = NodeBusinessLogic.TreeNodeTypes340.Location;
      ChildNodeType  = NodeBusinessLogic.ChildNodeTypes.TreeNode;
      // The flag is read from BLShared once, here; a later change of data folder is not seen
      // unless SDT340 is set again.
      _SDT340 = BLShared.IsSDT340DataFolder;
    }//public DatabaseNode()

    /// <summary>
    /// Copies the node types and the SDT340 flag after the base copy. The field initializers still
    /// run, so the copy starts with new empty lists, a null icon and an empty half-stroke amount
    /// rather than sharing the source's.
    /// </summary>
    public DatabaseNode(DatabaseNode node)
      : base(node)
    {
      TreeNodeType   = node.TreeNodeType;
      TreeNodeType340 = node.TreeNodeType340;
      ChildNodeType  = node.ChildNodeType;
      _SDT340 = node.SDT340;
    }//public DatabaseNode(DatabaseNode node)    
    #endregion

    #region Properties
    public bool IsRescue
    {
        // String == is ordinal and case-sensitive, so a name that differs only in case gives
        // false.
        get { return NodeName == BLShared.RescueDatabaseName; }
    }
    public bool IsWorkshop
    {
        get { return NodeName == BLShared.WorkShopDatabaseName; }
    }
    
    public SystemImage.SysImage DatabaseIcon
    {
      get { return _DatabaseIcon; }
      set { _DatabaseIcon = value; }
    }
    public string AmountGreaseHalfStroke
    {
      get { return _AmountGreaseHalfStroke; }
      set { _AmountGreaseHalfStroke = value; }
    }
    public bool SDT340
    {
      get { return _SDT340; }
      set { _SDT340 = value; }
    }

    /// <summary>
    /// The getter returns the stored list itself, so callers' additions change this node; the
    /// setter replaces the whole list.
    /// </summary>
    public List<Operator.Operator> Operators
    {
      get { return _Operators; }
      set { _Operators = value; }
    }

    public List<SurveyList.SurveyList> SDT170Surveys
    {
      get { return _SDT170Surveys; }
      set { _SDT170Surveys = value; }
    }

    public List<SurveyList.SurveyList> SDT270Surveys
    {
      get { return _SDT270Surveys; }
      set { _SDT270Surveys = value; }
    }

    public List<Grease.Grease> GreaseList
    {
      get { return _GreaseList; }
      set { _GreaseList = value; }
    }

    public List<GreaseGun.GreaseGun> GreaseGunList
    {
      get { return _GreaseGunList; }
      set { _GreaseGunList = value; }
    }

    public List<Bearing.Bearing> BearingList
    {
      get { return _BearingList; }
      set { _BearingList = value; }
    }
    #endregion

    /// <summary>
    /// Static, so it is read through the type name and needs no instance.
    /// </summary>
    public new static string className
    {
      get { return "DatabaseNode"; }
    }
  }//public class DatabaseNode : NodeBase
}//namespace UltraWave_Suite.Node
