// Stand-in for the IDE platform: the target settings of the devices, by device identification.
using PELTELOR.ElreVia.Core.Device;
namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public interface ITargetSettingsRepository
    {
        /// <summary>The target settings of the device, or null where its description gives none.</summary>
        ITargetSettings GetTargetSettingsById(IDeviceIdentification devIdent);
    }
}
