// Stand-in for the IDE platform: a version value of the project information (a library's version).
namespace PELTELOR.ElreVia.Core
{
    public interface IVersion
    {
        System.Version ToVersion();
    }
}
