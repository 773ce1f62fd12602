using System;
using System.Collections.Generic;

namespace UltraWave_Suite.SurveyList
{
    /// <summary>
    /// A survey list (inspection route) of a database: its name, its place among the database's
    /// lists and the tree nodes it visits in order.
    /// </summary>
    public class SurveyList
    {
        private string _SurverListName = String.Empty;
        private List<SurveyListItem> _SurveyListItems = new List<SurveyListItem>();

        public int? SurverListID { get; set; }

        public string SurverListName
        {
            get { return _SurverListName; }
            set { _SurverListName = value ?? String.Empty; }
        }

        /// <summary>The database node the list belongs to.</summary>
        public int? RootID { get; set; }

        public int? ListOrder { get; set; }

        public List<SurveyListItem> SurveyListItems
        {
            get { return _SurveyListItems; }
            set { _SurveyListItems = value ?? new List<SurveyListItem>(); }
        }

        public override string ToString()
        {
            return SurverListName;
        }
    }
}
