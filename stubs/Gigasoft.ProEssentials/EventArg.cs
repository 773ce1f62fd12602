// Stand-in for the ProEssentials chart library: the event data that the chart raises on user actions.
namespace Gigasoft.ProEssentials.EventArg
{
    /// <summary>A custom menu item was chosen; MenuIndex is its index in CustomMenuText.</summary>
    public class CustomMenuEventArgs : System.EventArgs
    {
        public CustomMenuEventArgs(int menuIndex) { MenuIndex = menuIndex; }
        public int MenuIndex { get; }
    }

    /// <summary>A graph annotation or vertical line annotation was clicked.</summary>
    public class GraphAnnotHotSpotEventArgs : System.EventArgs
    {
        public GraphAnnotHotSpotEventArgs(int annotationIndex) { AnnotationIndex = annotationIndex; }
        public int AnnotationIndex { get; }
    }

    /// <summary>A table annotation with a hot spot was clicked.</summary>
    public class TableAnnotationEventArgs : System.EventArgs
    {
        public TableAnnotationEventArgs(int workingTable) { WorkingTable = workingTable; }
        public int WorkingTable { get; }
    }

    /// <summary>Data of a custom grid number (the program names the type in a handler it does not attach).</summary>
    public class CustomGridNumberEventArgs : System.EventArgs
    {
    }
}
