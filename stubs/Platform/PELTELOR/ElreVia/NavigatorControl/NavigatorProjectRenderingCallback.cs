// Stand-in for the IDE platform: changes the text of the project node of a navigator.
namespace PELTELOR.ElreVia.NavigatorControl
{
    public delegate void NavigatorProjectRenderingCallback(INavigatorControl control, int nProjectHandle, ref string stText);
}
