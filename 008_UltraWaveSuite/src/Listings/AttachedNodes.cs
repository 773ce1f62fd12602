/*
 * Describes one node attached to an alarm header: a numeric node id, a header key of the same kind
 * that AlarmList and AlarmLevels carry, and the node and category names. Only the header key
 * starts as null; the names start empty.
 */
namespace UltraWave_Suite.Listings
{
    public class AttachedNodes
    {
        int _NodeId = 0;
        string _HeaderID;
        string _NodeName = string.Empty;
        string _CategoryName = string.Empty;
        public int NodeID
        {
            get { return _NodeId; }
            set { _NodeId = value; }
        }
        public string HeaderID
        {
            get { return _HeaderID; }
            set { _HeaderID = value; }
        }
        public string NodeName
        {
            get { return _NodeName; }
            set { _NodeName = value; }
        }
        public string CategoryName
        {
            get { return _CategoryName; }
            set { _CategoryName = value; }
        }
    }
}
