// Stand-in for the IDE platform: hands out the ids of the lines of an object's text documents.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IUniqueIdGenerator
    {
        long GetNext();
    }
}
