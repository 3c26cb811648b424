// Stand-in for the IDE platform: a marker of its objects namespace, which the cam object's properties page names in a using.
namespace PELTELOR.ElreVia.Objects
{
    public interface IObjectMarker
    {
    }
}
