// Stand-in for the IDE platform: a plug-in that changes how the navigator draws its nodes and which it shows.
namespace PELTELOR.ElreVia.NavigatorControl
{
    public interface INavigatorControlExtension
    {
        NavigatorControlFilterCallback GetAdditionalFilterCallback(INavigatorControl control);

        NavigatorRenderingCallback GetAdditionalRenderingCallback(INavigatorControl control);
    }
}
