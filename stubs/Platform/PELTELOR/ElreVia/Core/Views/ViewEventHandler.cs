// Stand-in for the IDE platform: the handler of the frame's view events.
namespace PELTELOR.ElreVia.Core.Views
{
    public delegate void ViewEventHandler(object sender, ViewEventArgs e);
}
