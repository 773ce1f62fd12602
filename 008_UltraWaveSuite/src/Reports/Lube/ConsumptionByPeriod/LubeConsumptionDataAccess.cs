/*
 * Totals lubricant quantity per lubricant type for a set of tree nodes. One PostgreSQL recursive
 * query walks from the given root node ids down through active child nodes, joins matching
 * measurement rows to the grease and grease gun tables, and sums shot count times the gun's amount
 * per half stroke. The measurement table name is filled in last from a shared flag, and each
 * summed row is passed through a grease value conversion before being returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using System.Linq;
using UltraWave_Suite.Measurement;

namespace UltraWave_Suite.Reports.Lube.ConsumptionByPeriod
{
    /// <summary>
    /// Lube Qty consumed agrregated for different periods (Previous week, various months of previous year, YTD) for report RepSummaryLubeConsumptionByPeriod
    /// </summary>
    public class LubeConsumption
    {

        /// <summary>
        /// Type of Lube
        /// </summary>
        public string LubeType
        {
            get { return _LubeType; }
            set { _LubeType = value; }
        }

        /// <summary>
        /// Quantity Added
        /// </summary>
        public double LubeQty
        {
            get { return _LubeQty; }
            set { _LubeQty = value; }
        }
        private string _LubeType = String.Empty;

        private Double _LubeQty;
    }

    /// <summary>
    /// Runs its query through the _Database helper inherited from DataAccess.
    /// </summary>
    public class LubeConsumptionDataAccess : DataAccess
    {
        /// <summary>
        /// To get the Lube ConsumptionA by Period Per Lube for report RepSummaryLubeConsumptionByPeriod
        /// </summary>
        /// <param name="FilterConditions"></param>
        /// <returns></returns>
        public List<LubeConsumption> GetOverallLubeConsumptionByPeriodPerLubeType(String FilterConditions, String RootIds,String LubeStatus)
        {
            StringBuilder QB = new StringBuilder();
            IDataReader reader = null;
            List<LubeConsumption> lLubeConsumption = new List<LubeConsumption>();

            try
            {
                // The {0} placeholder is the measurement table name and is filled by string.Format
                // below, so any other brace in the query text or in FilterConditions would need
                // doubling or Format throws. Root rows enter the tree whatever their active flag;
                // only descendants must be active.
                QB.Append(@"WITH RECURSIVE tree(node_id, node_name, node_name_170, node_parentid, node_key, node_order, uid, active, path_level, path_nodename, path_nodenames, path_nodeids, path_order, root_nodeid) AS(
                        SELECT P.node_id, P.node_name, P.node_name_170, P.node_parentid, P.node_key, P.node_order, P.uid, P.active
                            , 1 path_level
                            , '' || P.node_name path_nodename
                            , ARRAY['' || P.node_name] path_nodenames
                            , ARRAY[P.node_id] path_nodeids
                            , lpad('' || P.node_id, 10, '0') || '.' || lpad('' || P.node_order, 5, '0') path_order
                            , P.node_id root_nodeid
                        FROM tbl_mast_nodes P
                        WHERE(p.node_id = any(array[" + RootIds + @"]))
                      UNION ALL
                        SELECT C.node_id, C.node_name, C.node_name_170, C.node_parentid, C.node_key, C.node_order, C.uid, C.active
                            , T.path_level + 1 path_level
                            , T.path_nodename || '/' || C.node_name path_nodename
                            , array_append(T.path_nodenames, C.node_name::text) path_nodenames
                            , T.path_nodeids || C.node_id path_nodeids
                            , T.path_order || '.' || lpad('' || C.node_order, 5, '0') path_order
                            , T.path_nodeids[1] root_nodeid
                        FROM tree T, tbl_mast_nodes C
                        WHERE T.node_id = C.node_parentid
                        AND C.active = true
                        AND true
                      )
                    SELECT SUM(A.mes_nb_grease_shot * C.amount_of_grease_half_stroke), B.grease_type
                    FROM tree, {0} A, tbl_mast_grease B, tbl_mast_greasegun C
                    where tree.node_key = 2 AND tree.node_id  in (select node_id from tbl_mast_categorydetail where soft_id like any (array['0x0222','0x0322','0x0422','0x0522'])) 
                    and A.mes_greasegun_id = C.greasegun_id
                    and A.node_id = tree.node_id
                    and B.grease_id = A.mes_grease_id
                    and A.mes_nb_grease_shot is not null
                    and A.mes_lube_alarm_status = any(array["+LubeStatus+@"])");

                // A null filter also passes this test, but appending a null string adds nothing.
                if (FilterConditions != string.Empty)
                {
                    QB.Append(" ");
                    QB.Append(FilterConditions);
                }

                // Gives one result row per grease type; types with no matching measurements are
                // absent rather than returned as zero.
                QB.Append(" group by B.grease_type; ");

                IDbCommand command = _Database.GetCommand();

                // The flag decides which measurement table replaces {0}; either table must have
                // every A.mes_ column used in the query.
                if (BLShared.IsGARRALIA270XxDataFolder)
                {
                    command.CommandText = string.Format(QB.ToString(), "tbl_tran_measur_ultrabasic");
                }
                else
                {
                    command.CommandText = string.Format(QB.ToString(), "tbl_tran_measur_ultraextended");
                }
                command.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    LubeConsumption l = new LubeConsumption();
                    l.LubeType = reader["grease_type"].ToString();
                    // The unaliased SUM column comes back under PostgreSQL's default name "sum",
                    // which is why it is read by that name.
                    l.LubeQty = Convert.ToDouble(reader["sum"].ToString());
                    // The raw total is overwritten with the converted value, so callers never see
                    // the plain sum.
                    l.LubeQty =MeasurementBusinessLogic.ConvertGreaseValue(l.LubeQty, false);
                    lLubeConsumption.Add(l);
                }
                reader.Close();
                
                return lLubeConsumption;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Closes the reader also when the query or reading throws before the close inside
                // the try.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

    }
}
