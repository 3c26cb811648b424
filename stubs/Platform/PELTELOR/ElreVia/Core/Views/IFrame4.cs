// Stand-in for the IDE platform: the main window that tells before a view closes.
namespace PELTELOR.ElreVia.Core.Views
{
    public interface IFrame4 : IFrame
    {
        event System.EventHandler<ViewCancelEventArgs> ViewClosing;
    }
}
