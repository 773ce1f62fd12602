/*
 * Reads lube consumption data from the database with raw SQL built as strings. Both queries walk
 * the node tree down from the selected roots with a recursive CTE. One query sums grease
 * quantities per grease type and path. The other lists candidate lube measurement nodes. Id lists
 * are sanitised through ToIdList before they are placed in the SQL. Each query fills a fresh list
 * from a data reader, and the reader is closed on both the success path and the failure path.
 */
namespace UltraWave_Suite.Reports.Lube.ConsumptionComparison
{
    using Database;
    using Measurement;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Text;

    internal class LubeConsumptionComparisonDataAccess : DataAccess
    {
        // Methods
        public LubeConsumptionComparisonDataAccess()
        {
        }

        /// <summary>
        /// Turns a comma-separated id string into a SQL integer list, keeping only entries that
        /// parse as long. For example, " 12, x,7" becomes "12,7". "x" alone becomes
        /// "NULL::integer". An entry that overflows a long fails to parse and is dropped.
        /// </summary>
        private static string ToIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                // an empty array[] has no type: no id is a typed null, which no node_id equals
                return "NULL::integer";
            }
            List<string> parts = new List<string>();
            foreach (string part in ids.Split(','))
            {
                long value;
                // The invariant culture and NumberStyles.Integer allow surrounding whitespace and
                // a leading sign, so "-3" is kept as "-3".
                if (long.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                {
                    parts.Add(value.ToString(CultureInfo.InvariantCulture));
                }
            }
            // An input with no parsable entries falls back to the typed null, like an empty input.
            return parts.Count > 0 ? string.Join(",", parts) : "NULL::integer";
        }

        /// <summary>
        /// Returns one row per pair of grease type and measurement path, each holding the summed
        /// grease quantity. LubeStatus is placed inside an SQL array unchanged. FilterConditions is
        /// appended after the fixed WHERE clause.
        /// </summary>
        public List<LubeConsumptionComparison> GetLubeConsumptionComparisonByPeriod(string FilterConditions, string RootIds, string LubeMeasurementIds, string LubeStatus)
        {
            StringBuilder builder = new StringBuilder();
            IDataReader reader = null;
            List<LubeConsumptionComparison> list = new List<LubeConsumptionComparison>();
            try
            {
                // The CTE starts at the root ids and joins each child on node_parentid, but only
                // children that are active. Names are joined with '/', so a root "Plant" with a
                // child "Pump" gives "Plant/Pump". Each measurement row adds its shot count times
                // the gun's half-stroke amount, for example 4 × 1.5 = 6. Only nodes with node_key
                // 2 whose category soft_id matches the listed patterns are counted. {0} is left as
                // a placeholder for the measurement table name.
                builder.Append("WITH RECURSIVE tree(node_id, node_name, node_name_170, node_parentid, node_key, node_order, uid, active, path_level, path_nodename, path_nodenames, path_nodeids, path_order, root_nodeid) AS(\r\n                        SELECT P.node_id, P.node_name, P.node_name_170, P.node_parentid, P.node_key, P.node_order, P.uid, P.active\r\n                            , 1 path_level\r\n                            , '' || P.node_name path_nodename\r\n                            , ARRAY['' || P.node_name] path_nodenames\r\n                            , ARRAY[P.node_id] path_nodeids\r\n                            , lpad('' || P.node_id, 10, '0') || '.' || lpad('' || P.node_order, 5, '0') path_order\r\n                            , P.node_id root_nodeid\r\n                        FROM tbl_mast_nodes P\r\n                        WHERE(p.node_id = any(array[" + ToIdList(RootIds) + "]))\r\n                      UNION ALL\r\n                        SELECT C.node_id, C.node_name, C.node_name_170, C.node_parentid, C.node_key, C.node_order, C.uid, C.active\r\n                            , T.path_level + 1 path_level\r\n                            , T.path_nodename || '/' || C.node_name path_nodename\r\n                            , array_append(T.path_nodenames, C.node_name::text) path_nodenames\r\n                            , T.path_nodeids || C.node_id path_nodeids\r\n                            , T.path_order || '.' || lpad('' || C.node_order, 5, '0') path_order\r\n                            , T.path_nodeids[1] root_nodeid\r\n                        FROM tree T, tbl_mast_nodes C\r\n                        WHERE T.node_id = C.node_parentid\r\n                        AND C.active = true\r\n                        AND true\r\n                      )\r\n                    /*SELECT tree.*, A.mes_nb_grease_shot, B.grease_type*/\r\n                    SELECT SUM(A.mes_nb_grease_shot * C.amount_of_grease_half_stroke), B.grease_type, tree.path_nodename\r\n                    FROM tree, {0} A, tbl_mast_grease B, tbl_mast_greasegun C\r\n                    where tree.node_key = 2 AND tree.node_id  in (select node_id from tbl_mast_categorydetail where soft_id like any (array['0x0222','0x0322','0x0422','0x0522']) AND node_id = any(array[" + ToIdList(LubeMeasurementIds) + "])) \r\n                    and A.mes_greasegun_id = C.greasegun_id\r\n                    and A.node_id = tree.node_id\r\n                    and B.grease_id = A.mes_grease_id\r\n                    and A.mes_nb_grease_shot is not null\r\n                    and A.mes_lube_alarm_status = any(array[" + LubeStatus + "])");
                // A null FilterConditions also passes this test, but appending null adds nothing.
                if (FilterConditions != string.Empty)
                {
                    builder.Append(" ");
                    builder.Append(FilterConditions);
                }
                // Grouping by grease type and path gives one summed row for each grease type under
                // each node path.
                builder.Append(" GROUP BY B.grease_type, tree.path_nodename\r\n                              ORDER BY path_nodename;");                
                IDbCommand command = this._Database.GetCommand();
                // The folder setting picks which measurement table fills {0}, and string.Format
                // fills it into the whole built text.
                if (UltraWave_Suite.Base_Classes.BLShared.IsSDT270XxDataFolder)
                {
                    command.CommandText = string.Format(builder.ToString(), "tbl_tran_measur_ultrabasic");
                }
                else
                {
                    command.CommandText = string.Format(builder.ToString(), "tbl_tran_measur_ultraextended");
                }                
                command.Connection = this._Database.GetConnection();
                this._Database.OpenConnection();
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    LubeConsumptionComparison item = new LubeConsumptionComparison();
                    item.LubeMeasurementPath = reader["path_nodename"].ToString();                    
                    item.LubeType = reader["grease_type"].ToString();
                    // The SUM column has no alias, so PostgreSQL names it "sum".
                    item.LubeQty = Convert.ToDouble(reader["sum"].ToString());
                    // The raw summed quantity is passed through the shared grease conversion
                    // before it is stored.
                    item.LubeQty = MeasurementBusinessLogic.ConvertGreaseValue(item.LubeQty, false);
                    list.Add(item);
                }
                reader.Close();
                return list;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                // The finally block closes the reader if an exception happened before the explicit
                // Close. On success the reader is closed a second time.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Lists every matching lube measurement node under the given roots, with its full path and
        /// id, for the user to choose from.
        /// </summary>
        public List<LubeMeasurementView> GetLubeMeasurementsForSelectedRoots(string RootIds)
        {
            StringBuilder builder = new StringBuilder();
            IDataReader reader = null;
            List<LubeMeasurementView> list = new List<LubeMeasurementView>();
            try
            {
                // Uses the same tree walk and the same node_key and soft_id filters as the
                // comparison query, but without the measurement id filter. It returns the path and
                // id of each node, sorted by path.
                builder.Append("WITH RECURSIVE tree(node_id, node_name, node_name_170, node_parentid, node_key, node_order, uid, active, path_level, path_nodename, path_nodenames, path_nodeids, path_order, root_nodeid) AS(\r\n                        SELECT P.node_id, P.node_name, P.node_name_170, P.node_parentid, P.node_key, P.node_order, P.uid, P.active\r\n                            , 1 path_level\r\n                            , '' || P.node_name path_nodename\r\n                            , ARRAY['' || P.node_name] path_nodenames\r\n                            , ARRAY[P.node_id] path_nodeids\r\n                            , lpad('' || P.node_id, 10, '0') || '.' || lpad('' || P.node_order, 5, '0') path_order\r\n                            , P.node_id root_nodeid\r\n                        FROM tbl_mast_nodes P\r\n                        WHERE(p.node_id = any(array[" + ToIdList(RootIds) + "]))\r\n                      UNION ALL\r\n                        SELECT C.node_id, C.node_name, C.node_name_170, C.node_parentid, C.node_key, C.node_order, C.uid, C.active\r\n                            , T.path_level + 1 path_level\r\n                            , T.path_nodename || '/' || C.node_name path_nodename\r\n                            , array_append(T.path_nodenames, C.node_name::text) path_nodenames\r\n                            , T.path_nodeids || C.node_id path_nodeids\r\n                            , T.path_order || '.' || lpad('' || C.node_order, 5, '0') path_order\r\n                            , T.path_nodeids[1] root_nodeid\r\n                        FROM tree T, tbl_mast_nodes C\r\n                        WHERE T.node_id = C.node_parentid\r\n                        AND C.active = true\r\n                        AND true\r\n                      )\r\n                    /*SELECT tree.*, A.mes_nb_grease_shot, B.grease_type*/\r\n                    SELECT tree.path_nodename, tree.node_id\r\n                    FROM tree\r\n                    where tree.node_key = 2 AND tree.node_id  in (select node_id from tbl_mast_categorydetail where soft_id like any (array['0x0222','0x0322','0x0422','0x0522'])) \r\n                    ORDER BY path_nodename; ");
                IDbCommand command = this._Database.GetCommand();
                command.CommandText = builder.ToString();
                command.Connection = this._Database.GetConnection();
                this._Database.OpenConnection();
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    LubeMeasurementView item = new LubeMeasurementView();
                    item.LubeMeasurementPath = reader["path_nodename"].ToString();
                    // The id is kept as a string, ready to be joined back into the comma-separated
                    // list that ToIdList parses.
                    item.LubeMeasurementId = reader["node_id"].ToString();
                    list.Add(item);
                }
                reader.Close();
                return list;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
    }
}
