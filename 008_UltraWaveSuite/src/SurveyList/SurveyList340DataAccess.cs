/*
 * Saves a survey list and then records, for every tree node on the list's items, the asset nodes
 * found above it. SaveSurveyList inserts the survey row and reads the new id back in the same
 * round trip. It then walks each item's TreeNode up its parent chain with ParseSurveyAsset,
 * collecting distinct asset nodes. Each collected asset is looked up by its guid tagid and, when
 * it exists, linked to the survey in survey_asset unless that pair is already stored. All queries
 * are built in the shared _SQL field, so each method overwrites it before running.
 */
namespace UltraWave_Suite.SurveyList
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SQLite;
    using System.Data.SqlClient;

    using UltraWave_Suite.Database;
    using UltraWave_Suite.Node;

    public class SurveyList340DataAccess : DataAccess
    {
        /// <summary>
        /// Holds the statement being built; every method replaces it, so it only reflects the most
        /// recent query.
        /// </summary>
        private string _SQL = string.Empty;

        /// <summary>
        /// In each survey, only the first item whose TreeNodeID equals the node's NodeID is bound
        /// to it, because the loop breaks after the match.
        /// </summary>
        public void SetTreeNode(List<SurveyList> _Surveys, NodeBase _TreeNode)
        {
            foreach (SurveyList list in _Surveys)
            {
                List<SurveyListItem> surveyListItems = list.SurveyListItems;
                for (int i = 0; i < surveyListItems.Count; i++)
                {
                    SurveyListItem item = surveyListItems[i];
                    if (item.TreeNodeID == _TreeNode.NodeID)
                    {
                        item.TreeNode = _TreeNode;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Climbs ParentNode links until a null node or a Location node is reached. Asset nodes are
        /// added once each, compared by m_guid, while other node types are passed through. For
        /// example, Asset A under Asset B under Location L adds A and B, then stops at L.
        /// </summary>
        private void ParseSurveyAsset(int? _ListID, NodeBase _Node, List<NodeBase> _Assets)
        {
            if ((_Node != null) && (_Node.TreeNodeType340 != NodeBusinessLogic.TreeNodeTypes340.Location))
            {
                if ((_Node.TreeNodeType340 == NodeBusinessLogic.TreeNodeTypes340.Asset) && !_Assets.Exists(delegate (NodeBase asset) { return asset.m_guid == _Node.m_guid; }))
                {
                    _Assets.Add(_Node);
                }
                this.ParseSurveyAsset(_ListID, _Node.ParentNode, _Assets);
            }
        }

        public int? SaveSurveyList(SurveyList CurrentList)
        {
            IDataReader reader = null;
            List<NodeBase> _Assets = new List<NodeBase>();
            int? _ID = null;
            this._SQL = "insert into survey (id, name, tagid, sortorder) values ({0},'{1}',{2}, {3});";
            // Single quotes in the name are doubled so the text stays a valid SQL string literal,
            // while the numeric values are written unquoted.
            this._SQL = string.Format(this._SQL, new object[] { CurrentList.SurverListID, CurrentList.SurverListName.Replace("'", "''"), CurrentList.RootID, CurrentList.ListOrder });
            // The last-insert-id query is appended so the first row of the reader carries the id
            // of the survey just inserted.
            this._SQL += _Database.LastInsertID("");
            try
            {
                reader = this.ExecuteReader(this._SQL);
                if (reader.Read())
                {
                    _ID = new int?(Convert.ToInt32(reader[0].ToString()));
                }
                reader.Close();
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                // Closing again here covers the path where reading throws after the reader was
                // opened.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            // Assets are recorded only when an id came back; otherwise the method returns null and
            // writes nothing more.
            if (_ID != null)
            {
                foreach (SurveyListItem item in CurrentList.SurveyListItems)
                {
                    this.ParseSurveyAsset(_ID, item.TreeNode, _Assets);
                }
                // Several items can share ancestors, but _Assets holds each asset once, so each is
                // looked up only once per save.
                foreach (NodeBase base3 in _Assets)
                {
                    this.AddSurveyAsset(_ID, base3.m_guid.ToString(), base3.NodeName);
                }
            }
            return _ID;
        }

        /// <summary>
        /// Resolves the asset's database id and parent from its readable tagid, using only the
        /// first row returned. If no row matches, nothing is inserted.
        /// </summary>
        private void AddSurveyAsset(int? surveyId, string assetTagid, string name)
        {
            IDataReader reader = null;
            int? _ID = null;
            int? _Parent = null;
            this._SQL = "select asset.id, asset.parent from asset left join assetreadable on (assetreadable.asset = asset.id) where assetreadable.tagid = '{0}';";
            this._SQL = string.Format(this._SQL, (assetTagid ?? string.Empty).Replace("'", "''"));
            try
            {
                reader = this.ExecuteReader(this._SQL);
                if (reader.Read())
                {
                    _ID = new int?(Convert.ToInt32(reader[0].ToString()));
                    // An empty parent value leaves _Parent null, which later selects the insert
                    // without a parent column.
                    if (reader[1].ToString().Length > 0)
                    {
                        _Parent = new int?(Convert.ToInt32(reader[1].ToString()));
                    }
                }
                reader.Close();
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
            if (_ID != null)
            {
                this.InsertSurveyAsset(surveyId, assetTagid, _ID, _Parent);
            }
        }

        /// <summary>
        /// Returns true when at least one survey_asset row matches the survey and asset pair.
        /// </summary>
        private bool ExistSurveyAsset(int? survey, int? asset)
        {
            IDataReader reader = null;
            bool flag = false;
            try
            {
                this._SQL = "select asset from survey_asset where survey={0} and asset={1};";
                this._SQL = string.Format(this._SQL, survey, asset);
                reader = this.ExecuteReader(this._SQL);
                flag = reader.Read();
                reader.Close();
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
            return flag;
        }

        private void InsertSurveyAsset(int? survey, string assetTagid, int? asset, int? parent)
        {
            try
            {
                // The existence check keeps a repeated save from writing the same survey and asset
                // pair twice.
                if (!this.ExistSurveyAsset(survey, asset))
                {
                    string escapedTagid = (assetTagid ?? string.Empty).Replace("'", "''");
                    // With no parent, the column is left out of the insert rather than given a
                    // value.
                    if (parent != null)
                    {
                        this._SQL = "insert into survey_asset (survey, asset, parent, tagid) values({0},{1},{2},'{3}');";
                        this._SQL = string.Format(this._SQL, new object[] { survey, asset, parent, escapedTagid });
                    }
                    else
                    {
                        this._SQL = "insert into survey_asset (survey, asset, tagid) values({0},{1},'{2}');";
                        this._SQL = string.Format(this._SQL, survey, asset, escapedTagid);
                    }
                    this.ExecuteSQL(this._SQL);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}
