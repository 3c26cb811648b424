// Stand-in for the IDE platform: a plug-in that changes how the navigator draws its nodes.
namespace PELTELOR.ElreVia.NavigatorControl
{
    public interface INavigatorControlExtension3 : INavigatorControlExtension2
    {
        NavigatorProjectRenderingCallback GetProjectRenderingCallback(INavigatorControl control);
    }
}
