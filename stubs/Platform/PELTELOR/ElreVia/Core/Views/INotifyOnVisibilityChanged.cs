// Stand-in for the IDE platform: a view that is told when it is shown or hidden.

namespace PELTELOR.ElreVia.Core.Views
{
    public interface INotifyOnVisibilityChanged
    {
    }
}
