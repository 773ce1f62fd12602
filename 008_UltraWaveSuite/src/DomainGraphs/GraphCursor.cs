/*
 * Holds the cursors placed on one graph: a graph type and cursor type, optional node and
 * measurement IDs and extra parameters, plus an ordered list of rows that each pair a cursor
 * subtype number with a time value and comment. The add methods append rows, turning a
 * CursorSubTypes value into its integer. Rows are read back either by one-based position or by
 * subtype, with null when nothing matches.
 */
using System;
using System.Collections.Generic;
namespace UltraWave_Suite.DomainGraphs
{
    public class GraphCursor
    {
        private int? _CursorID;
        public int? CursorID 
        {
            get 
            {
                return _CursorID;
            }
            set 
            {
                _CursorID = value;
            }
        }

        private int? _NodeID;
        public int? NodeID 
        {
            get 
            {
                return _NodeID;
            }
            set 
            {
                _NodeID = value;
            }
        }

        private int? _MeasurementID;

        public int? MeasurementID 
        {
            get 
            {
                return _MeasurementID;
            }
            set 
            {
                _MeasurementID = value;
            }
        }

        private int _GraphType;

        public int GraphType 
        {
            get 
            {
                return _GraphType;
            }
            set
            {
                _GraphType = value;
            }
        }

        private int _CursorType;
        public int CursorType 
        {
            get
            {
                return _CursorType;
            }
            set 
            {
                _CursorType = value;
            }
        }

        /// <summary>
        /// Rows in the order they were added; the position lookups count from one in this order.
        /// </summary>
        private List<GraphCursorRow> _Cursors = new List<GraphCursorRow>();

        private string _CursorComment = String.Empty;

        public GraphCursor() { }
        public GraphCursor(int graphType,int cursorType)
        {
            _GraphType = graphType;
            _CursorType = cursorType;
        }

        public void AddGraphCursorRow(DomainGraphBusinessLogic.CursorSubTypes CursorSubType, double TimeValue, String Comment)
        {

            // GetHashCode on an enum gives its underlying integer value, which is what the row
            // stores as its subtype.
            GraphCursorRow gc = new GraphCursorRow(CursorSubType.GetHashCode(), TimeValue,Comment);
            _Cursors.Add(gc);
        }

        /// <summary>
        /// Adds exactly two rows, Delta_One then Delta_Two, with empty comments; their positions
        /// follow any rows already present.
        /// </summary>
        public void AddDeltaCursors(double TimeValue1, double TimeValue2)
        {
            GraphCursorRow gcd1 = new GraphCursorRow(DomainGraphBusinessLogic.CursorSubTypes.Delta_One.GetHashCode(), TimeValue1,"");
            _Cursors.Add(gcd1);

            GraphCursorRow gcd2 = new GraphCursorRow(DomainGraphBusinessLogic.CursorSubTypes.Delta_Two.GetHashCode(), TimeValue2, "");
            _Cursors.Add(gcd2);
        }
        /// <summary>
        /// Adds one row per time value with consecutive subtypes starting at the given one, and
        /// appends that subtype number to the comment. For example, if the start subtype has value
        /// 5 and two times are given with comment "P", the rows get subtypes 5 and 6 and comments
        /// "P5" and "P6". An empty list adds nothing.
        /// </summary>
        public void AddCursors(DomainGraphBusinessLogic.CursorSubTypes _CursorType, List<Double> TimeValue, String comment)
        {
            Int32 cursor_index = _CursorType.GetHashCode();
            foreach (Double d in TimeValue)
            {
                // The cast does not check that the incremented number names a defined subtype.
                AddGraphCursorRow((DomainGraphBusinessLogic.CursorSubTypes)cursor_index, d, comment + cursor_index.ToString());
                cursor_index++;
            }
        }

        /// <summary>
        /// Returns the list itself, so changes made through it change this cursor's rows.
        /// </summary>
        public List<GraphCursorRow> CursorList
        {
            get
            {
                return _Cursors;
            }
        }

        public int Count 
        {
            get 
            {
                return _Cursors.Count;
            }
        }
        /// <summary>
        /// Position is one-based: with two rows, 1 and 2 return their time values, while 0, a
        /// negative number or 3 returns null. A null can also come from a row whose time value is
        /// null.
        /// </summary>
        public double? CursorTimeValue(int cur_pos)
        {
            int pos = 1;
            foreach (GraphCursorRow gcr in _Cursors)
            {
                if (pos == cur_pos)
                {
                    return gcr.CursorTimeValue;
                }
                pos++;
            }
            return null;
        }
        /// <summary>
        /// Returns the first row with that subtype; later rows with the same subtype are never
        /// reached.
        /// </summary>
        public double? CursorTimeValue(DomainGraphBusinessLogic.CursorSubTypes cur_type)
        {
            foreach (GraphCursorRow gcr in _Cursors)
            {
                if (gcr.CursorSubType == cur_type.GetHashCode())
                {
                    return gcr.CursorTimeValue;
                }
            }
            return null;
        }

        /// <summary>
        /// Same one-based counting as the position lookup for time values; an out-of-range position
        /// gives null.
        /// </summary>
        public string CursorComment(int cur_pos)
        {
            int pos = 1;
            foreach (GraphCursorRow gcr in _Cursors)
            {
                if (pos == cur_pos)
                {
                    return gcr.CursorComment;
                }
                pos++;
            }
            return null;
        }

        public string CursorComment(DomainGraphBusinessLogic.CursorSubTypes cur_subtype)
        {
            // Find returns the first matching row, or null when none matches.
            GraphCursorRow gcr = _Cursors.Find(find => find.CursorSubType == cur_subtype.GetHashCode());
            if (gcr != null)
            {
                return gcr.CursorComment;
            }
            return null;
        }

        private int? m_ParamInt;

        public int? ParamInt
        {
            get { return m_ParamInt; }
            set { m_ParamInt = value; }
        }
        private double? m_ParamDouble;

        public double? ParamDouble
        {
            get { return m_ParamDouble; }
            set { m_ParamDouble = value; }
        }

        private string m_ParamText;

        public string ParamText
        {
            get { return m_ParamText; }
            set { m_ParamText = value; }
        }
    }
    /// <summary>
    /// One cursor entry: a subtype stored as the integer value of a CursorSubTypes member, a time
    /// value and a comment.
    /// </summary>
    public class GraphCursorRow
    {
        private int? m_CursorID;
        public int? CursorID
        {
            get
            {
                return m_CursorID;
            }
            set
            {
                m_CursorID = value;
            }
        }

        /// <summary>
        /// Starts as the None subtype when the parameterless constructor is used.
        /// </summary>
        private int m_CursorType = DomainGraphBusinessLogic.CursorSubTypes.None.GetHashCode();
        public int CursorSubType
        {
            get
            {
                return m_CursorType;
            }
            set
            {
                m_CursorType = value;
            }
        }

        private double? m_CursorTimeValue;
        public double? CursorTimeValue
        {
            get
            {
                return m_CursorTimeValue;
            }
            set
            {
                m_CursorTimeValue = value;
            }
        }

        private string m_CursorComment = String.Empty;
         public string CursorComment
        {
            get
            {
                return m_CursorComment;
            }
            set
            {
                m_CursorComment = value;
            }
        }

        public GraphCursorRow() { }
        /// <summary>
        /// cursorType is stored as the subtype; the comment is kept as given, so a null here
        /// replaces the empty default.
        /// </summary>
        public GraphCursorRow(int cursorType, double? timeValue, string comment) 
        {
            this.m_CursorType = cursorType;
            this.m_CursorTimeValue = timeValue;
            this.m_CursorComment = comment;
        }
    }
}
