// Stand-in for the IDE platform: the online manager that makes an online device for a controller
// that no device object of the project names.
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineManager11 : IOnlineManager5
    {
        IOnlineDevice CreateOnlineDevice(string stName, IDeviceAddress address, IDeviceIdentification identification, bool bShared);
    }
}
