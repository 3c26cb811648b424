// Stand-in for the IDE platform: an object that is not saved with its project.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface ITransientObject : IObject
    {
    }
}
