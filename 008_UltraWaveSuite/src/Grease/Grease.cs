/*
 * Data holder for one grease type, with its nullable id and list order. ToString returns the type
 * text, so lists that show the object show that name.
 */
using System;

namespace UltraWave_Suite.Grease
{
    /// <summary>
    /// A grease type of the lubrication points (tbl_mast_grease), with its place in the lists.
    /// </summary>
    public class Grease
    {
        private int? _GreaseID;
        /// <summary>
        /// The type starts as an empty string, but the three-argument constructor stores whatever
        /// is passed, null included.
        /// </summary>
        private string _GreaseType = string.Empty;
        private int? _GreaseOrder;

        public Grease()
        {
        }

        public Grease(int? greaseId, string greaseType, int? greaseOrder)
        {
            _GreaseID = greaseId;
            _GreaseType = greaseType;
            _GreaseOrder = greaseOrder;
        }

        public int? GreaseID
        {
            get { return _GreaseID; }
            set { _GreaseID = value; }
        }

        public string GreaseType
        {
            get { return _GreaseType; }
            set { _GreaseType = value; }
        }

        public int? GreaseOrder
        {
            get { return _GreaseOrder; }
            set { _GreaseOrder = value; }
        }

        public override string ToString()
        {
            return _GreaseType;
        }
    }
}
