// Stand-in for the IDE platform: an object that the project tree does not show.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IHiddenObject
    {
    }
}
