// Stand-in for the IDE platform: the address of a device on the network that the gateway reaches.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IDeviceAddress
    {
    }
}
