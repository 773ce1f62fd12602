// Stand-in for the control library's ResourceCustomizer: parts 003, 005 and 006 each create
// one for their assembly's texts (nothing they hold calls a member of it).
namespace Infragistics.Shared
{
    public class ResourceCustomizer
    {
    }
}
