// Stand-in for the IDE platform: the engine, version 8.
namespace PELTELOR.ElreVia.Core
{
    public interface IEngine8 : IEngine7
    {
    }
}
