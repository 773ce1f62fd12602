/*
 * Base class for every element of the UAS4 tree. XmlSerializer fills the string properties that
 * mirror the file, and the Get properties parse them on demand. ParentNode, ChildNodes, isValid
 * and the created UAS3 node are runtime-only links marked XmlIgnore. CreateUAS3Node builds a
 * database tree node from these values and stores it, and Skip then reads that node to decide
 * whether the element is saved.
 */
namespace UltraWave_Suite.BackupRestore.UAS4
{
  #region using

  using System;
  using System.Collections.Generic;
  using System.Xml.Serialization;
  using UltraWave_Suite.Node;
  
  #endregion

  #region TreeNode

  public class TreeNode : UAS4Entity
  {
    #region Fields

    private String _nodeType;
    protected string _id = string.Empty;
    protected string _parentID = string.Empty;
    protected string _parent2ID = string.Empty;
    protected String _name;
    protected String _description;
    protected string _sortOrder = string.Empty;
    protected Guid _tagid = Guid.Empty;

    #endregion

    #region Properties

    [XmlIgnore()]
    public TreeNode ParentNode
    {
      get { return _ParentNode; }
      set { _ParentNode = value; }
    }
    protected TreeNode _ParentNode;

    protected NodeBase _UAS3Node;

    /// <summary>
    /// Starts as an empty list and is never null, so callers can add children without checking.
    /// </summary>
    protected List<TreeNode> _ChildNodes = new List<TreeNode>();
    [XmlIgnore()]
    public List<TreeNode> ChildNodes
    {
      get
      {
        return _ChildNodes;
      }
    }

    [XmlIgnore()]
    public bool isValid
    {
      get
      {
        return _IsValid;
      }
      set { _IsValid = value; }
    }
    /// <summary>
    /// Elements count as valid until something sets isValid to false.
    /// </summary>
    protected Boolean _IsValid = true;

    /// <summary>
    /// Indicate whether the element is save or not
    /// </summary>
    [XmlIgnore()]
    public bool Skip
    {
      // True when the element was marked invalid or when no UAS3 node was created for it.
      get
      {
        return !_IsValid || _UAS3Node == null;
      }
    }
    #region UAS4 xml file

    public String typenode
    {
      get
      {
        return _nodeType;
      }
      set { _nodeType = value; }
    }
    #endregion

    public String id
    {
      get { return _id; }
      set { _id = value; }
    }

    public Int32? GetId
    {
      get
      {
        return ParseInt(_id);
      }
    }

    public String parent
    {
      get { return _parentID; }
      set { _parentID = value; }
    }

    public Int32? GetParent
    {
      get
      {
        Int32? valInt = ParseInt(_parentID);
        // 0 is treated as no parent, so a top-level element with parent "0" gets null.
        if (valInt == 0)
        {
          valInt = null;
        }
        return valInt;
      }
    }

    public String parent2
    {
      get { return _parent2ID; }
      set { _parent2ID = value; }
    }

    public Int32? GetParent2
    {
      get
      {
        // Same rule as GetParent: 0 maps to null.
        Int32? valInt = ParseInt(_parent2ID);
        if (valInt == 0)
        {
          valInt = null;
        }
        return valInt;
      }
    }

    public String name
    {
      get { return _name; }
      set { _name = value; }
    }

    public String description
    {
      get { return _description; }
      set { _description = value; }
    }

    public string tagid
    {
      get { return _tagid.ToString(); }
      // Guid.Parse throws on malformed text during deserialization. The getter returns the
      // standard hyphenated form, which CreateUAS3Node parses back.
      set { _tagid = Guid.Parse(value); }
    }

    /// <summary>
    /// The sort order as read from the XML file; GetSortOrder uses its parsed value.
    /// </summary>
    public string sortorder
    {
      get { return _sortOrder; }
      set { _sortOrder = value; }
    }

    public Int32? GetSortOrder
    {
      get { return ParseInt(_sortOrder); }
    }

    public NodeBusinessLogic.TreeNodeTypes340 GetTypeNode
    {
      get
      {
        // .Value throws when ParseInt returns null. Any number is cast to the enum without a range
        // check, so 99 passes through unchanged.
        return (NodeBusinessLogic.TreeNodeTypes340)ParseInt(_nodeType).Value;
      }
    }
    #endregion

    #region Public method

    public virtual NodeBase CreateUAS3Node()
    {
      // Assigned before its fields are filled, so _UAS3Node is non-null from this point on.
      _UAS3Node = new UltraWave_Suite.Node.TreeNode();

      try
      {
        _UAS3Node.NodeName = name;
        // A null sort order passes through unchanged.
        _UAS3Node.NodeOrder = this.GetSortOrder;
        _UAS3Node.m_isActive = true;
        _UAS3Node.m_guid = System.Guid.Parse(tagid);
        _UAS3Node.TreeNodeType340 = this.GetTypeNode;
        if (_UAS3Node.TreeNodeType340 == NodeBusinessLogic.TreeNodeTypes340.Location)
        {
          _UAS3Node.TreeNodeType340 = NodeBusinessLogic.TreeNodeTypes340.Asset; //Change this Node type cause in UAS4 allow user to specify Location as a node father or parent
        }
        return _UAS3Node;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }
    #endregion
  }
  #endregion
}
