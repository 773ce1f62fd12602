/*
 * Hooks into Infragistics UI element creation as a creation filter, without changing how child
 * elements are built before creation.
 */
namespace UltraWave_Suite.Narration.Forms
{
    internal partial class DisabledCheckBoxCreationFilter : Infragistics.Win.IUIElementCreationFilter
    {

        #region IUIElementCreationFilter Members

        bool Infragistics.Win.IUIElementCreationFilter.BeforeCreateChildElements(Infragistics.Win.UIElement parent)
        {
            // Returning false lets Infragistics go on and create the default child elements for
            // every parent.
            return false;
        }
        #endregion
    }
}
