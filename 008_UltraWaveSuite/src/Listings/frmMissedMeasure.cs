using System.Collections;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.Listings
{
    /// <summary>
    /// Missed measurements report: the measurement points whose next reading is overdue
    /// (to-do list, missed period).
    /// </summary>
    public class frmMissedMeasure : ListingForm
    {
        public frmMissedMeasure() : base("Missed measurements") { }

        protected override IList RetrieveRows()
        {
            return ToDoListBusinessLogic.RetrieveToDoList(ToDoListBusinessLogic.TodoPeriods.Missed_Measurement, false);
        }
    }
}
