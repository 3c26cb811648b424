// Stand-in for the IDE platform: an object that gives the name that the user interface shows for its
// kind.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IHasLocalizedDisplayName
    {
        string LocalizedDisplayName { get; }
    }
}
