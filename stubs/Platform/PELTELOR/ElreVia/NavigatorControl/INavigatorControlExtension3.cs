// Stand-in for the IDE platform: a plug-in that changes how the navigator draws its nodes.
namespace PELTELOR.ElreVia.NavigatorControl
{
    public interface INavigatorControlExtension3
    {
        NavigatorProjectRenderingCallback GetProjectRenderingCallback(INavigatorControl control);

        NavigatorIconCallback GetAdditionalIconCallback(INavigatorControl control);

        NavigatorControlFilterCallback GetAdditionalFilterCallback(INavigatorControl control);

        NavigatorRenderingCallback GetAdditionalRenderingCallback(INavigatorControl control);
    }
}
