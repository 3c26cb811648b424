// Stand-in for the IDE platform: the target settings of each device description.
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public interface ITargetSettingsCollection
    {
        /// <summary>The target settings of the device description (null if it gives none).</summary>
        ITargetSettings GetTargetSettingsById(IDeviceIdentification id);
    }
}
