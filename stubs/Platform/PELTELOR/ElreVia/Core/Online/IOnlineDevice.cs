// Stand-in for the IDE platform: the online side of a device object of the project.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineDevice
    {
    }
}
