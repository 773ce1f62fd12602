/*
 * Reads a survey's checkpoint rows and turns them into two report lists: the total grease quantity
 * per grease type, and the distinct grease guns needed. Each method binds the survey id as a query
 * parameter and opens the shared connection from the DataAccess base. It then streams the rows
 * through a reader, and the finally block closes that reader even when the query fails.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using UltraWave_Suite.Database;
using UltraWave_Suite.Measurement;

namespace UltraWave_Suite.Reports.Lube.ThingsYouNeed
{
    public class GreaseNeededDataAccess : DataAccess
    {
        #region lube checkpoint based public methods

        /// <summary>
        /// Sums max_grease_qty by grease_type, but only the first row seen for each parent node
        /// counts. Several checkpoints under one parent therefore add a single quantity. Example:
        /// rows (parent 5, EP2, 10), (parent 5, EP2, 10) and (parent 7, EP2, 4) give EP2 = 14
        /// before conversion.
        /// </summary>
        public List<NeededLubricants> GetOverallLubeQtyPerLubeType(int survey_id)
        {
            StringBuilder _query = new StringBuilder();
            IDataReader _dreader = null;
            // Holds the parent ids already counted; any later row under one of these parents is
            // skipped, whatever its grease type.
            List<int> _visitedNode = new List<int>();
            Dictionary<string, double> _lubeQtyByType = new Dictionary<string, double>();
            List<NeededLubricants> _lubricantsNeeded = new List<NeededLubricants>();

            try
            {
                // parent_id comes from a subquery on tbl_mast_nodes, and the join to
                // tbl_mast_grease leaves out checkpoints that have no matching grease_id.
                _query.Append("SELECT B.grease_type, A.max_grease_qty, (SELECT node_parentid FROM tbl_mast_nodes WHERE node_id=A.node_id) as parent_id  FROM tbl_mast_categorydetail A, tbl_mast_grease B\r\n                             WHERE A.node_id IN (select node_id FROM tbl_mast_listnodes WHERE lst_id = @survey_id)\r\n                             AND A.grease_id = B.grease_id;");

                IDbCommand _dbcommand = _Database.GetCommand();
                _dbcommand.CommandText = _query.ToString();
                _dbcommand.Connection = _Database.GetConnection();
                _dbcommand.Parameters.Add(new Npgsql.NpgsqlParameter("survey_id", survey_id));

                this._Database.OpenConnection();

                _dreader = _dbcommand.ExecuteReader();
                while (_dreader.Read())
                {
                    // A null parent_id reads as an empty string, and Convert.ToInt32 rejects that
                    // with a FormatException.
                    int _nodeParentId = Convert.ToInt32(_dreader["parent_id"].ToString());
                    string _lubeType = _dreader["grease_type"].ToString();

                    if (!_visitedNode.Contains(_nodeParentId))
                    {
                        _visitedNode.Add(_nodeParentId);

                        double _lubeQty = Convert.ToDouble(_dreader["max_grease_qty"].ToString());
                        if (!_lubeQtyByType.ContainsKey(_lubeType))
                        {
                            _lubeQtyByType.Add(_lubeType, _lubeQty);
                        }
                        else
                        {
                            _lubeQtyByType[_lubeType] += _lubeQty;
                        }
                    }
                }
                _dreader.Close();

                // Conversion runs once per grease type on the summed value, not once per row; the
                // list order follows dictionary enumeration.
                foreach (KeyValuePair<string, double> _item in _lubeQtyByType)
                {
                    NeededLubricants _lube = new NeededLubricants();
                    _lube.Name = _item.Key;
                    _lube.Qty = _item.Value;
                    _lube.Qty = MeasurementBusinessLogic.ConvertGreaseValue(_lube.Qty, false);

                    _lubricantsNeeded.Add(_lube);
                }

                return _lubricantsNeeded;
            }
            catch (Exception _ex)
            {
                throw _ex;
            }
            finally
            {
                if (_dreader != null)
                    _dreader.Close();
            }            
            
        }

        /// <summary>
        /// Returns one NeededTools per distinct grease gun name linked to the survey's checkpoints.
        /// The GROUP BY removes duplicates, so no tracking list is needed here, unlike the quantity
        /// method.
        /// </summary>
        public List<NeededTools> GetOverallLubeGreaseGun(int survey_id)
        {
            StringBuilder _query = new StringBuilder();
            IDataReader _dreader = null;            
            List<NeededTools> _toolsNeeded = new List<NeededTools>();

            try
            {
                _query.Append("SELECT B.greasegun_name FROM tbl_mast_categorydetail A, tbl_mast_greasegun B\r\n                             WHERE A.node_id IN (select node_id FROM tbl_mast_listnodes WHERE lst_id = @survey_id)\r\n                             AND A.greasegun_id = B.greasegun_id\r\n                             GROUP BY B.greasegun_name;");

                IDbCommand _dbcommand = _Database.GetCommand();
                _dbcommand.CommandText = _query.ToString();
                _dbcommand.Connection = _Database.GetConnection();
                _dbcommand.Parameters.Add(new Npgsql.NpgsqlParameter("survey_id", survey_id));

                this._Database.OpenConnection();

                _dreader = _dbcommand.ExecuteReader();
                while (_dreader.Read())
                {
                    NeededTools _tools = new NeededTools();
                    _tools.Name = _dreader["greasegun_name"].ToString();

                    _toolsNeeded.Add(_tools);
                }
                _dreader.Close();

                return _toolsNeeded;
            }
            catch (Exception _ex)
            {
                throw _ex;
            }
            finally
            {
                if (_dreader != null)
                    _dreader.Close();
            }

        }

        #endregion
    }
}
