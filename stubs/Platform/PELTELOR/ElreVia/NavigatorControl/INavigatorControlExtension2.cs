// Stand-in for the IDE platform: a navigator extension that also gives other icons for nodes.
namespace PELTELOR.ElreVia.NavigatorControl
{
    public interface INavigatorControlExtension2 : INavigatorControlExtension
    {
        NavigatorIconCallback GetAdditionalIconCallback(INavigatorControl control);
    }
}
