using System;

namespace UltraWave_Suite.Alarm
{
    /// <summary>
    /// One link of an alarm to a category (a row of tbl_mast_alarminnode).
    /// </summary>
    public class AlarmInNode
    {
        private int _AlarmInNodeID;
        private int _AlarmID;
        private int _NodeID;

        public AlarmInNode(int AlarmInNodeID, int AlarmID, int NodeID)
        {
            _AlarmInNodeID = AlarmInNodeID;
            _AlarmID = AlarmID;
            _NodeID = NodeID;
        }

        public int AlarmInNodeID
        {
            get { return _AlarmInNodeID; }
        }

        public int AlarmID
        {
            get { return _AlarmID; }
        }

        public int NodeID
        {
            get { return _NodeID; }
        }
    }
}
