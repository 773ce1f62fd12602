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
            // as the to-do list reads them (on the system date, frmSystemDateTime)
            return TimeManagement.ToDoListBusinessLogic.RetrieveToDoList(TimeManagement.ToDoListBusinessLogic.TodoPeriods.Missed_Measurement, false, null, null);
        }
    }
}
