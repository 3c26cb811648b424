// Stand-in for the IDE platform: an object that can tell whether its content is consistent.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IConsistent
    {
        bool IsConsistent { get; }
    }
}
