// Stand-in for the IDE platform: finds the target settings of a device.
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public interface ITargetSettingsRepository
    {
        ITargetSettings GetTargetSettingsById(IDeviceIdentification deviceId);
    }
}
