// Stand-in for the interfaces that part 004's DomainChart implements (widget object, data legend
// target, toolbar target); the part calls none of their members.
namespace Infragistics.Portable.Runtime
{
    public interface IWidgetInternalObject
    {
    }
}

namespace Infragistics.Controls.Toolbar
{
    public interface IToolbarTarget
    {
    }
}

namespace Infragistics.Controls.Charts
{
    public interface IDataLegendTarget
    {
    }
}
