// Stands in for SourceGrid namespaces that files import without using anything from them
// (SourceGrid.Cells.Views, SourceGrid.Cells.Virtual, SourceGrid.Events,
// SourceGrid.Events.VirtualMode); each needs one type to exist.
namespace SourceGrid.Cells.Views
{
    internal static class ViewsNamespace
    {
    }
}

namespace SourceGrid.Cells.Virtual
{
    internal static class VirtualNamespace
    {
    }
}

namespace SourceGrid.Events
{
    internal static class EventsNamespace
    {
    }
}

namespace SourceGrid.Events.VirtualMode
{
    internal static class VirtualModeEventsNamespace
    {
    }
}
