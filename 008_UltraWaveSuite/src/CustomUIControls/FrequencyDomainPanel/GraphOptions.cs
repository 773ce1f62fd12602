/*
 * Offers the other readings of a measurement point as a list of check boxes and returns the ids of
 * the ones the user ticked.
 */
using System.Collections.Generic;
using System.Linq;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.CustomUIControls.FrequencyDomainPanel
{
    /// <summary>
    /// Picks other wave readings of the same measurement point, to overlay their spectra.
    /// </summary>
    public class GraphOptions : CheckedSelectionForm
    {
        public GraphOptions(MeasurementNode measurementNode, int measurementId)
            : base("Overlay readings")
        {
            // Readings are listed newest first, each labelled with its measured date and time in
            // the short general format.
            foreach (MeasurementBase reading in new MeasurementBusinessLogic(measurementNode).RetrieveMeasurements(false, false, false, false)
                                                     .OrderByDescending(m => m.MeasuredDateTime))
            {
                // Readings without an id are skipped, as is the reading given by measurementId.
                if (reading.MeasurementID.HasValue && reading.MeasurementID != measurementId)
                    AddItem(string.Format(BLShared.PCCulture, "{0:g}", reading.MeasuredDateTime), reading.MeasurementID.Value, false);
            }
        }

        /// <summary>
        /// Returns an empty list unless the dialog was closed with OK.
        /// </summary>
        public List<int> SelectedMeasurementIdList
        {
            get { return CheckedKeys<int>(); }
        }
    }
}
