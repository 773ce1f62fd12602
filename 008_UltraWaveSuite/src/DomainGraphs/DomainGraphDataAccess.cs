/*
 * Keeps the graph annotations of readings in four tables: cursors with their per-subtype
 * positions, peak comments keyed by wave file, and frequency bands keyed by reading.
 * CreateDatabaseObjects and GetAllMandatoryConstraints describe the same tables and constraint
 * names, so they must change together. Every query goes through _Database with named placeholders
 * from _Database.P followed by name/value pairs. Inserts use RETURNING to write the new key back
 * into the object passed in. Reads share private Read* helpers that take a WHERE fragment with its
 * pairs, and cursor deletes rely on the cascading foreign key from positions to cursors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.DomainGraphs
{
    /// <summary>
    /// Data access of what the user places on the time / frequency domain graphs of a reading:
    /// cursors (tbl_mast_cursors with their positions in tbl_mast_cursorpossitions), peak comments
    /// of a wave file (tbl_mast_peakcomments) and frequency bands (tbl_mast_frequencybands).
    /// </summary>
    public class DomainGraphDataAccess : DataAccess
    {
        /// <summary>
        /// One batch creates everything with IF NOT EXISTS, so running it on a database that
        /// already has the tables changes nothing. Positions reference cursors with ON DELETE
        /// CASCADE, which is what lets the cursor deletes below remove positions without naming
        /// that table. Peak comments and bands have no foreign keys. The (node_id, mes_id) index
        /// matches the WHERE clauses used for cursor lookups and deletes.
        /// </summary>
        public bool CreateDatabaseObjects()
        {
            return ExecuteSQL(
                "CREATE SEQUENCE IF NOT EXISTS seq_cursors INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_cursors (" +
                " cur_id integer NOT NULL DEFAULT nextval('seq_cursors'::regclass)," +
                " node_id integer NOT NULL," +
                " mes_id integer NOT NULL," +
                " graph_type smallint NOT NULL," +                 // DomainGraphBusinessLogic.DomainGraphs
                " cursor_type integer NOT NULL," +                 // DomainGraphBusinessLogic.CursorTypes
                " param_int integer," +
                " param_double double precision," +
                " param_text character varying(200)," +
                " CONSTRAINT pk_cursors PRIMARY KEY (cur_id));" +
                "CREATE INDEX IF NOT EXISTS ix_cursors_node ON tbl_mast_cursors (node_id, mes_id);" +
                "CREATE SEQUENCE IF NOT EXISTS seq_cursorpossitions INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_cursorpossitions (" +
                " pos_id integer NOT NULL DEFAULT nextval('seq_cursorpossitions'::regclass)," +
                " cur_id integer NOT NULL," +
                " node_id integer NOT NULL," +
                " cursor_subtype integer NOT NULL," +              // DomainGraphBusinessLogic.CursorSubTypes
                " time_value double precision," +
                " cursor_comment character varying(200)," +
                " CONSTRAINT pk_cursorpossitions PRIMARY KEY (pos_id)," +
                " CONSTRAINT fk_cursorpossitions_cursor FOREIGN KEY (cur_id) REFERENCES tbl_mast_cursors (cur_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE);" +
                "CREATE SEQUENCE IF NOT EXISTS seq_peakcomments INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_peakcomments (" +
                " pc_id integer NOT NULL DEFAULT nextval('seq_peakcomments'::regclass)," +
                " wave_id integer NOT NULL," +
                " peak_x double precision, peak_y double precision," +
                " comment_x double precision, comment_y double precision," +
                " comment_text character varying(500)," +
                " special_fft smallint DEFAULT 0," +               // DomainGraphBusinessLogic.SpecialFFTFunction
                " CONSTRAINT pk_peakcomments PRIMARY KEY (pc_id));" +
                "CREATE SEQUENCE IF NOT EXISTS seq_frequencybands INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_frequencybands (" +
                " band_id integer NOT NULL DEFAULT nextval('seq_frequencybands'::regclass)," +
                " mes_id integer NOT NULL," +
                " band_name character varying(100)," +
                " lower_limit double precision," +
                " upper_limit double precision," +
                " band_color integer," +                           // ARGB
                " color_alpha integer," +
                " CONSTRAINT pk_frequencybands PRIMARY KEY (band_id));");
        }

        /// <summary>
        /// Lists the five constraints CreateDatabaseObjects creates: four primary keys and the
        /// position-to-cursor foreign key, all in DAShared.CurrentSchema. The names must match the
        /// SQL above exactly.
        /// </summary>
        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            string s = DAShared.CurrentSchema;
            return new List<TableConstraint>()
            {
                new TableConstraint(s, "tbl_mast_cursors", "pk_cursors", TableConstraint.ConstraintType.PrimaryKey, "cur_id"),
                new TableConstraint(s, "tbl_mast_cursorpossitions", "pk_cursorpossitions", TableConstraint.ConstraintType.PrimaryKey, "pos_id"),
                new TableConstraint(s, "tbl_mast_cursorpossitions", "fk_cursorpossitions_cursor", "cur_id", "tbl_mast_cursors", "cur_id"),
                new TableConstraint(s, "tbl_mast_peakcomments", "pk_peakcomments", TableConstraint.ConstraintType.PrimaryKey, "pc_id"),
                new TableConstraint(s, "tbl_mast_frequencybands", "pk_frequencybands", TableConstraint.ConstraintType.PrimaryKey, "band_id"),
            };
        }

        /// <summary>The tables are created at their latest form; older versions change nothing here.</summary>
        public bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            return true;
        }

        #region Cursors

        /// <summary>
        /// Stores a cursor of a reading's graph, replacing the stored one of the same graph and
        /// cursor type (isAttach: inside the live transaction).
        /// </summary>
        public bool SaveGraphCursor(GraphCursor CurrentCursor, bool isAttach)
        {
            // Deleting first keeps one cursor per node, reading, graph and cursor type through
            // this method, and the cascade drops the old cursor's positions too.
            _Database.Run("DELETE FROM tbl_mast_cursors WHERE node_id = " + _Database.P("node") + " AND mes_id = " + _Database.P("mes") +
                " AND graph_type = " + _Database.P("graph") + " AND cursor_type = " + _Database.P("type") + ";",
                "node", CurrentCursor.NodeID, "mes", CurrentCursor.MeasurementID, "graph", CurrentCursor.GraphType, "type", CurrentCursor.CursorType);
            // The new cur_id is written back into CurrentCursor before the loop, because every
            // position row needs it as its foreign key.
            CurrentCursor.CursorID = Convert.ToInt32(_Database.Scalar(
                "INSERT INTO tbl_mast_cursors (node_id, mes_id, graph_type, cursor_type, param_int, param_double, param_text) VALUES (" +
                string.Join(", ", new[] { "node", "mes", "graph", "type", "pi", "pd", "pt" }.Select(n => _Database.P(n))) + ") RETURNING cur_id;",
                "node", CurrentCursor.NodeID, "mes", CurrentCursor.MeasurementID, "graph", CurrentCursor.GraphType, "type", CurrentCursor.CursorType,
                "pi", CurrentCursor.ParamInt, "pd", CurrentCursor.ParamDouble, "pt", CurrentCursor.ParamText));
            // Positions are inserted in list order and ReadCursors reads them back ordered by
            // pos_id, so the order survives a save and load. Each row's CursorID receives its own
            // pos_id, not the cursor's id.
            foreach (GraphCursorRow row in CurrentCursor.CursorList)
            {
                row.CursorID = Convert.ToInt32(_Database.Scalar(
                    "INSERT INTO tbl_mast_cursorpossitions (cur_id, node_id, cursor_subtype, time_value, cursor_comment) VALUES (" +
                    string.Join(", ", new[] { "cur", "node", "sub", "time", "comment" }.Select(n => _Database.P(n))) + ") RETURNING pos_id;",
                    "cur", CurrentCursor.CursorID, "node", CurrentCursor.NodeID, "sub", row.CursorSubType, "time", row.CursorTimeValue, "comment", row.CursorComment));
            }
            // Returns true whenever the calls return; no row counts are checked.
            return true;
        }

        /// <summary>
        /// Reads in two passes. All cursor rows are collected and their reader is disposed before
        /// the position queries run, so only one reader is open at a time.
        /// </summary>
        private List<GraphCursor> ReadCursors(string where, params object[] nameValues)
        {
            List<GraphCursor> cursors = new List<GraphCursor>();
            using (IDataReader dr = _Database.Reader("SELECT cur_id, node_id, mes_id, graph_type, cursor_type, param_int, param_double, param_text FROM tbl_mast_cursors WHERE " + where + " ORDER BY cur_id;", nameValues))
            {
                while (dr.Read())
                {
                    GraphCursor c = new GraphCursor(Convert.ToInt32(dr["graph_type"]), Convert.ToInt32(dr["cursor_type"]));
                    c.CursorID = Convert.ToInt32(dr["cur_id"]);
                    c.NodeID = Convert.ToInt32(dr["node_id"]);
                    c.MeasurementID = Convert.ToInt32(dr["mes_id"]);
                    c.ParamInt = DbParams.ToInt(dr["param_int"]);
                    c.ParamDouble = DbParams.ToDouble(dr["param_double"]);
                    // A NULL param_text stays null, whereas a NULL cursor_comment below becomes an
                    // empty string through DBNull's ToString.
                    c.ParamText = dr["param_text"] == DBNull.Value ? null : dr["param_text"].ToString();
                    cursors.Add(c);
                }
            }
            foreach (GraphCursor c in cursors)
            {
                using (IDataReader dr = _Database.Reader("SELECT pos_id, cursor_subtype, time_value, cursor_comment FROM tbl_mast_cursorpossitions WHERE cur_id = " + _Database.P("cur") + " ORDER BY pos_id;", "cur", c.CursorID))
                {
                    while (dr.Read())
                    {
                        // As in SaveGraphCursor, the row's CursorID holds the position's pos_id.
                        c.CursorList.Add(new GraphCursorRow(Convert.ToInt32(dr["cursor_subtype"]), DbParams.ToDouble(dr["time_value"]), dr["cursor_comment"].ToString())
                        {
                            CursorID = Convert.ToInt32(dr["pos_id"])
                        });
                    }
                }
            }
            return cursors;
        }

        public GraphCursor GetGraphCursor(DomainGraphBusinessLogic.DomainGraphs graphType, DomainGraphBusinessLogic.CursorTypes curType, int NodeID, int MeasurementID)
        {
            // Enums are passed as ints to match the integer columns. FirstOrDefault gives null
            // when nothing is stored; if several rows match, the lowest cur_id wins because of the
            // ORDER BY.
            return ReadCursors("node_id = " + _Database.P("node") + " AND mes_id = " + _Database.P("mes") + " AND graph_type = " + _Database.P("graph") + " AND cursor_type = " + _Database.P("type"),
                "node", NodeID, "mes", MeasurementID, "graph", (int)graphType, "type", (int)curType).FirstOrDefault();
        }

        /// <summary>The cursors of all readings of a point.</summary>
        public List<GraphCursor> GetCursors(int NodeID)
        {
            // Covers every reading and every graph and cursor type of the node.
            return ReadCursors("node_id = " + _Database.P("node"), "node", NodeID);
        }

        /// <summary>Deletes the cursors of a reading.</summary>
        public bool DeleteGraphCursor(int NodeID, int MeasurementID)
        {
            // Removes every cursor of the reading; the cascade takes their positions with them.
            _Database.Run("DELETE FROM tbl_mast_cursors WHERE node_id = " + _Database.P("node") + " AND mes_id = " + _Database.P("mes") + ";", "node", NodeID, "mes", MeasurementID);
            return true;
        }

        /// <summary>Deletes the cursor of one type of a reading's graph.</summary>
        public bool DeleteGraphCursor(DomainGraphBusinessLogic.DomainGraphs graphType, GraphCursor TempCursor)
        {
            // The graph type comes from the argument, not from TempCursor.GraphType.
            _Database.Run("DELETE FROM tbl_mast_cursors WHERE node_id = " + _Database.P("node") + " AND mes_id = " + _Database.P("mes") +
                " AND graph_type = " + _Database.P("graph") + " AND cursor_type = " + _Database.P("type") + ";",
                "node", TempCursor.NodeID, "mes", TempCursor.MeasurementID, "graph", (int)graphType, "type", TempCursor.CursorType);
            return true;
        }

        /// <summary>Deletes one position (sub type) of a cursor; a cursor left without positions goes too.</summary>
        public bool DeleteGraphCursor(DomainGraphBusinessLogic.DomainGraphs graphType, GraphCursor TempCursor, DomainGraphBusinessLogic.CursorSubTypes CursorSubType)
        {
            // The cursor subquery is formatted once and used in both statements. The first
            // statement deletes the positions of the given subtype, and the second then deletes
            // the matched cursors that have no positions left. Example: a cursor with subtypes A
            // and B loses only A, and stays; deleting B later removes the cursor as well.
            const string cursor = "SELECT cur_id FROM tbl_mast_cursors WHERE node_id = {0} AND mes_id = {1} AND graph_type = {2} AND cursor_type = {3}";
            string ids = string.Format(cursor, _Database.P("node"), _Database.P("mes"), _Database.P("graph"), _Database.P("type"));
            _Database.Run("DELETE FROM tbl_mast_cursorpossitions WHERE cursor_subtype = " + _Database.P("sub") + " AND cur_id IN (" + ids + ");" +
                "DELETE FROM tbl_mast_cursors C WHERE C.cur_id IN (" + ids + ") AND NOT EXISTS (SELECT 1 FROM tbl_mast_cursorpossitions P WHERE P.cur_id = C.cur_id);",
                "node", TempCursor.NodeID, "mes", TempCursor.MeasurementID, "graph", (int)graphType, "type", TempCursor.CursorType, "sub", (int)CursorSubType);
            return true;
        }

        #endregion

        #region Peak comments

        public bool SavePeakComment(PeakComment Comment)
        {
            // A null SpecialFFTFunction is stored as 0, the column default. GetPeakComments(wave,
            // 0) therefore also returns comments saved without a function.
            Comment.PeakCommentID = Convert.ToInt32(_Database.Scalar(
                "INSERT INTO tbl_mast_peakcomments (wave_id, peak_x, peak_y, comment_x, comment_y, comment_text, special_fft) VALUES (" +
                string.Join(", ", new[] { "wave", "px", "py", "cx", "cy", "text", "fft" }.Select(n => _Database.P(n))) + ") RETURNING pc_id;",
                "wave", Comment.WaveID, "px", Comment.PeakXCordinate, "py", Comment.PeakYCordinate, "cx", Comment.CommentXCordinate, "cy", Comment.CommentYCordinate,
                "text", Comment.CommentText, "fft", Comment.SpecialFFTFunction ?? 0));
            return true;
        }

        public List<PeakComment> GetPeakComments(int WaveFileID)
        {
            // Returns every comment of the wave file, whatever its special_fft value.
            return ReadComments("wave_id = " + _Database.P("wave"), "wave", WaveFileID);
        }

        public List<PeakComment> GetPeakComments(int WaveFileID, int SpecialFFTFunction)
        {
            return ReadComments("wave_id = " + _Database.P("wave") + " AND special_fft = " + _Database.P("fft"), "wave", WaveFileID, "fft", SpecialFFTFunction);
        }

        private List<PeakComment> ReadComments(string where, params object[] nameValues)
        {
            List<PeakComment> list = new List<PeakComment>();
            using (IDataReader dr = _Database.Reader("SELECT pc_id, wave_id, peak_x, peak_y, comment_x, comment_y, comment_text, special_fft FROM tbl_mast_peakcomments WHERE " + where + " ORDER BY pc_id;", nameValues))
            {
                while (dr.Read())
                {
                    PeakComment c = new PeakComment();
                    c.PeakCommentID = Convert.ToInt32(dr["pc_id"]);
                    c.WaveID = Convert.ToInt32(dr["wave_id"]);
                    c.PeakXCordinate = DbParams.ToDouble(dr["peak_x"]);
                    c.PeakYCordinate = DbParams.ToDouble(dr["peak_y"]);
                    c.CommentXCordinate = DbParams.ToDouble(dr["comment_x"]);
                    c.CommentYCordinate = DbParams.ToDouble(dr["comment_y"]);
                    c.CommentText = dr["comment_text"].ToString();
                    c.SpecialFFTFunction = DbParams.ToInt(dr["special_fft"]);
                    list.Add(c);
                }
            }
            return list;
        }

        public bool DeletePeakComments(int WaveFileID, int SpecialFFTFunction)
        {
            // Deletes only the comments of one special function; comments of the same wave with
            // another special_fft value remain.
            _Database.Run("DELETE FROM tbl_mast_peakcomments WHERE wave_id = " + _Database.P("wave") + " AND special_fft = " + _Database.P("fft") + ";", "wave", WaveFileID, "fft", SpecialFFTFunction);
            return true;
        }

        #endregion

        #region Frequency bands

        public bool SaveFrequencyBand(FrequencyBand Band)
        {
            // The color is stored as its ToArgb integer, alpha channel included; ColorAlphaValue
            // is kept in its own column.
            Band.BandID = Convert.ToInt32(_Database.Scalar(
                "INSERT INTO tbl_mast_frequencybands (mes_id, band_name, lower_limit, upper_limit, band_color, color_alpha) VALUES (" +
                string.Join(", ", new[] { "mes", "name", "low", "up", "color", "alpha" }.Select(n => _Database.P(n))) + ") RETURNING band_id;",
                "mes", Band.MeasurementID, "name", Band.BandName, "low", Band.LowerFrequencyLimit, "up", Band.UpperFrequencyLimit,
                "color", Band.BandColor.ToArgb(), "alpha", Band.ColorAlphaValue));
            return true;
        }

        public bool UpdateFrequencyBand(FrequencyBand Band)
        {
            // True only when a row with BandID existed and was updated; an unknown id gives false.
            return _Database.Run("UPDATE tbl_mast_frequencybands SET band_name = " + _Database.P("name") + ", lower_limit = " + _Database.P("low") + ", upper_limit = " + _Database.P("up") +
                ", band_color = " + _Database.P("color") + ", color_alpha = " + _Database.P("alpha") + " WHERE band_id = " + _Database.P("id") + ";",
                "name", Band.BandName, "low", Band.LowerFrequencyLimit, "up", Band.UpperFrequencyLimit, "color", Band.BandColor.ToArgb(),
                "alpha", Band.ColorAlphaValue, "id", Band.BandID) > 0;
        }

        public bool DeleteFrequencyBand(int BandID)
        {
            // False when no band had this id.
            return _Database.Run("DELETE FROM tbl_mast_frequencybands WHERE band_id = " + _Database.P("id") + ";", "id", BandID) > 0;
        }

        private List<FrequencyBand> ReadBands(string where, params object[] nameValues)
        {
            List<FrequencyBand> list = new List<FrequencyBand>();
            // Bands come back from the lowest lower limit upward, with equal limits in creation
            // order by band_id.
            using (IDataReader dr = _Database.Reader("SELECT band_id, mes_id, band_name, lower_limit, upper_limit, band_color, color_alpha FROM tbl_mast_frequencybands WHERE " + where + " ORDER BY lower_limit, band_id;", nameValues))
            {
                while (dr.Read())
                {
                    FrequencyBand b = new FrequencyBand();
                    b.BandID = Convert.ToInt32(dr["band_id"]);
                    b.MeasurementID = Convert.ToInt32(dr["mes_id"]);
                    b.BandName = dr["band_name"].ToString();
                    b.LowerFrequencyLimit = DbParams.ToDouble(dr["lower_limit"]);
                    b.UpperFrequencyLimit = DbParams.ToDouble(dr["upper_limit"]);
                    // A NULL color leaves BandColor as the new FrequencyBand set it.
                    if (dr["band_color"] != DBNull.Value)
                    {
                        // Color.FromArgb on the stored integer restores alpha, red, green and blue
                        // together, the reverse of ToArgb in SaveFrequencyBand.
                        b.BandColor = Color.FromArgb(Convert.ToInt32(dr["band_color"]));
                    }
                    b.ColorAlphaValue = DbParams.ToInt(dr["color_alpha"]);
                    list.Add(b);
                }
            }
            return list;
        }

        public FrequencyBand GetFrequencyBand(int BandID)
        {
            return ReadBands("band_id = " + _Database.P("id"), "id", BandID).FirstOrDefault();
        }

        public List<FrequencyBand> GetFrequencyBands(int MeasurementID)
        {
            return ReadBands("mes_id = " + _Database.P("mes"), "mes", MeasurementID);
        }

        /// <summary>A name for a new band of the reading: "Band n" with the first free n.</summary>
        public string GetDefaultBandName(int MeasurementID)
        {
            // The HashSet compares names exactly and case-sensitively. Example: with "Band 1" and
            // "Band 3" stored, n=1 is taken and n=2 is free, so the result is "Band 2"; a band
            // named "band 2" would not block it.
            HashSet<string> names = new HashSet<string>(GetFrequencyBands(MeasurementID).Select(b => b.BandName));
            int n = 1;
            while (names.Contains("Band " + n))
            {
                n++;
            }
            return "Band " + n;
        }

        #endregion
    }
}
