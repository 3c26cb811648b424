// Stand-in for the IDE platform: an engine with the OEM settings.
namespace PELTELOR.ElreVia.Core
{
    public interface IEngine3 : IEngine2
    {
    }
}
