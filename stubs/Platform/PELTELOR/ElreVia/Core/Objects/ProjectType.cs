// Stand-in for the IDE platform: what a converter converts.
namespace PELTELOR.ElreVia.Core.Objects
{
    public enum ProjectType
    {
        Project,
        Library
    }
}
