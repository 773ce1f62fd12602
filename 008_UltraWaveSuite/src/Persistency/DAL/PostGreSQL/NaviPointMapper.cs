/*
 * Describes the storage of navigation points for ColumnMapper: each Column pairs a column name and
 * SQL type with lambdas that read a NaviPoint field or write a database value back, and the
 * overrides supply table, sequence, key, columns and a copy routine.
 */
using System.Drawing;
using UltraWave_Suite.Persistency.Model;

namespace UltraWave_Suite.Persistency.DAL.PostGreSQL
{
    /// <summary>
    /// Navigation points: a point on a node's navigation image that links to another node.
    /// </summary>
    class NaviPointMapper : ColumnMapper<NaviPoint>
    {
        private static readonly Column m_key = new Column { Name = "navi_id", Get = p => p.NaviPointID, Set = (p, v) => p.NaviPointID = ToInt(v) };
        /// <summary>
        /// Point is a struct, so pos_x and pos_y each build a new Point that keeps the other
        /// coordinate; a null reads as 0, so pos_x null and pos_y 40 give (0, 40).
        /// </summary>
        private static readonly Column[] m_columns =
        {
            new Column { Name = "node_id", SqlType = "integer", Get = p => p.NodeID, Set = (p, v) => p.NodeID = ToInt(v) },
            new Column { Name = "linked_node_id", SqlType = "integer", Get = p => p.LinkedNodeID, Set = (p, v) => p.LinkedNodeID = ToInt(v) },
            new Column { Name = "pos_x", SqlType = "integer NOT NULL DEFAULT 0", Filter = false, Get = p => p.Location.X, Set = (p, v) => p.Location = new Point(ToInt(v) ?? 0, p.Location.Y) },
            new Column { Name = "pos_y", SqlType = "integer NOT NULL DEFAULT 0", Filter = false, Get = p => p.Location.Y, Set = (p, v) => p.Location = new Point(p.Location.X, ToInt(v) ?? 0) },
        };

        protected override string TableName { get { return "tbl_mast_navipoints"; } }
        protected override string SequenceName { get { return "seq_navipoints"; } }
        protected override Column Key { get { return m_key; } }
        protected override Column[] Columns { get { return m_columns; } }

        protected override NaviPoint Copy(NaviPoint item)
        {
            return new NaviPoint(item) { NavImageSize = item.NavImageSize };
        }
    }
}
