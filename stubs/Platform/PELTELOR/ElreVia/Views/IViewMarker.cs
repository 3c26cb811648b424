// Stand-in for the IDE platform: a marker of its views namespace, which the cam object's properties page names in a using.
namespace PELTELOR.ElreVia.Views
{
    public interface IViewMarker
    {
    }
}
