// Stand-in for the IDE platform: an object whose plug-in is not loaded (kept as it was read).
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IUnknownObject : IObject
    {
    }
}
