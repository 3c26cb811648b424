// Stand-in for the IDE platform: an object that stores itself for a given profile.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IArchivable2
    {
    }
}
