/*
 * Supplies the rows of a listing that shows every survey list of the given type with its points,
 * one row per point. The base listing form receives a title chosen by type and calls RetrieveRows
 * for its data.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.SurveyList
{
    /// <summary>
    /// Survey report (SDT270 or SDT170): every survey list of the data folder with its points in
    /// route order and their full paths.
    /// </summary>
    public class frmSurveys : Listings.ListingForm
    {
        private readonly SurveyListBusinessLogic.SurveyListTypes _Type;

        public class SurveyLine
        {
            public string SurveyName { get; set; }
            public int? Order { get; set; }
            public string PointPath { get; set; }
        }

        public frmSurveys(SurveyListBusinessLogic.SurveyListTypes Type)
            : base(Type == SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170 ? "170 device surveys" : "270 device surveys")
        {
            _Type = Type;
        }

        protected override IList RetrieveRows()
        {
            NodeBusinessLogic nodeManager = new NodeBusinessLogic();
            List<SurveyLine> lines = new List<SurveyLine>();
            // Lists come in the order the business logic returns them. A list with no items adds
            // no row.
            foreach (SurveyList list in new SurveyListBusinessLogic(_Type).RetriveEntireSurveyList())
            {
                foreach (SurveyListItem item in list.SurveyListItems.OrderBy(i => i.ListItemOrder))
                {
                    // Points are sorted by ListItemOrder within each list. A point with a tree
                    // node id shows its full path from the node logic; otherwise it shows the
                    // stored node name.
                    lines.Add(new SurveyLine
                    {
                        SurveyName = list.SurverListName,
                        Order = item.ListItemOrder,
                        PointPath = item.TreeNodeID.HasValue ? nodeManager.RetrieveNodeFullPath(item.TreeNodeID.Value, true) : item.TreeNodeName
                    });
                }
            }
            return lines;
        }
    }
}
